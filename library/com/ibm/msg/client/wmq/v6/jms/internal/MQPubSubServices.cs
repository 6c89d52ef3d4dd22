using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// The publish/subscribe services of a connection, reached through JMSServicesMgr: commands
	/// to the broker, and the broker responses the publishers ask for, read from the session's
	/// response queue (SYSTEM.JMS.REPORT.QUEUE) by the correlation id of the request.
	/// </summary>
	public class MQPubSubServices : java.lang.Object
	{
		private const string CLASS = "com.ibm.msg.client.wmq.v6.jms.internal.MQPubSubServices";
		private const string REPORT_QUEUE = "SYSTEM.JMS.REPORT.QUEUE";

		private MQConnection connection;
		private int brokerTimeout;

		internal MQPubSubServices(MQConnection connection, bool transacted, int acknowledgeMode, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "<init>(MQConnection,boolean,int,MQSession)", new object[] { connection, java.lang.Boolean.valueOf(transacted), java.lang.Integer.valueOf(acknowledgeMode), session });
			}
			this.connection = connection;
			this.brokerTimeout = MQSubscriptionEngine.DEFAULT_BROKER_TIMEOUT;
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "<init>(MQConnection,boolean,int,MQSession)");
			}
		}

		/// <summary>After a reconnection the queue handles of the session are stale and are opened again when next needed.</summary>
		internal virtual void initialisePubSub(MQConnection connection, bool qmReconnected, int state, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "initialisePubSub(MQConnection,boolean,int,MQSession)", new object[] { connection, java.lang.Boolean.valueOf(qmReconnected), java.lang.Integer.valueOf(state), session });
			}
			this.connection = connection;
			if (qmReconnected && session != null)
			{
				lock (session.getBrokerResponseLock())
				{
					session.replyQ = null;
					session.responsePending = false;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "initialisePubSub(MQConnection,boolean,int,MQSession)");
			}
		}

		/// <summary>Collects a response still awaited, so none is left on the queue.</summary>
		internal virtual void closePubSub(MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "closePubSub(MQSession)", new object[] { session });
			}
			if (session.responsePending)
			{
				getBrokerResponse(session, new MQMsg2(), false);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "closePubSub(MQSession)");
			}
		}

		/// <summary>
		/// Reads the broker response to a publication. With wait the response to inputMessage itself
		/// is read (waiting up to the broker timeout, NoBrokerResponseException when none comes);
		/// otherwise the one the session awaits, if it is there. The response is left in inputMessage.
		/// </summary>
		internal virtual void getBrokerResponse(MQSession session, MQMsg2 inputMessage, bool wait)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", new object[] { session, inputMessage, java.lang.Boolean.valueOf(wait) });
			}
			lock (session.getBrokerResponseLock())
			{
				if (!wait && !session.responsePending)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", 1);
					}
					return;
				}
				byte[] correlId = wait ? inputMessage.getMessageId() : session.responseCorrelId;
				MQMsg2 response = new MQMsg2();
				response.setCorrelationId(correlId);
				MQGetMessageOptions gmo = new MQGetMessageOptions();
				gmo.options = MQC.MQGMO_WAIT;
				gmo.waitInterval = wait ? brokerTimeout : 0;
				if (connection.getFailIfQuiesce() == 1)
				{
					gmo.options |= MQC.MQGMO_FAIL_IF_QUIESCING;
				}
				try
				{
					getResponseQueue(session).getMsg2(response, gmo);
				}
				catch (com.ibm.mq.MQException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", e);
					}
					if (!wait)
					{
						// Not there yet: it stays awaited.
						if (Trace.isOn)
						{
							Trace.exit(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", 2);
						}
						return;
					}
					string key = "MQJMS5053";
					com.ibm.mq.jms.NoBrokerResponseException ex = new com.ibm.mq.jms.NoBrokerResponseException(ConfigEnvironment.getErrorMessage(key), key);
					ex.setLinkedException(e);
					if (Trace.isOn)
					{
						Trace.throwing(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", ex);
					}
					throw ex;
				}
				session.responsePending = false;
				inputMessage.clearMessageData();
				inputMessage.appendByteArray(response.getMessageData());
				inputMessage.setFormat(response.getFormat());
				inputMessage.setEncoding(response.getEncoding());
				inputMessage.setCharacterSet(response.getCharacterSet());
				inputMessage.setFeedback(response.getFeedback());
				inputMessage.setMessageType(response.getMessageType());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "getBrokerResponse(MQSession,MQMsg2,boolean)", 3);
			}
		}

		/// <summary>Whether a response is awaited for this session.</summary>
		internal virtual bool checkForResponse(MQSession session)
		{
			bool result = session.responsePending;
			if (Trace.isOn)
			{
				Trace.data(this, CLASS, "checkForResponse(MQSession)", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		/// <summary>Counts a publication; true when responseInterval publications have gone without a response.</summary>
		internal virtual bool requestResponse(MQSession session)
		{
			session.publishCount++;
			bool result = session.responseInterval > 0 && session.publishCount >= session.responseInterval;
			if (Trace.isOn)
			{
				Trace.data(this, CLASS, "requestResponse(MQSession)", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		internal virtual bool getSparseSubscriptions(MQSession session)
		{
			return connection.getSparseSubscriptions();
		}

		internal virtual void setBrokerTimeout(int timeout)
		{
			if (Trace.isOn)
			{
				Trace.data(this, CLASS, "setBrokerTimeout(int)", "setter", java.lang.Integer.valueOf(timeout));
			}
			brokerTimeout = timeout;
		}

		internal virtual int getBrokerTimeout()
		{
			if (Trace.isOn)
			{
				Trace.data(this, CLASS, "getBrokerTimeout()", "getter", java.lang.Integer.valueOf(brokerTimeout));
			}
			return brokerTimeout;
		}

		/// <summary>The session's response queue, opened for input on first use.</summary>
		internal virtual MQQueue getResponseQueue(MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "getResponseQueue(MQSession)", new object[] { session });
			}
			lock (session.getBrokerResponseLock())
			{
				if (session.replyQ == null)
				{
					try
					{
						session.replyQ = session.getQM().accessQueue(REPORT_QUEUE, MQC.MQOO_INPUT_AS_Q_DEF | MQC.MQOO_FAIL_IF_QUIESCING);
					}
					catch (com.ibm.mq.MQException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, CLASS, "getResponseQueue(MQSession)", e);
						}
						javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS2008", REPORT_QUEUE);
						je.setLinkedException(e);
						if (Trace.isOn)
						{
							Trace.throwing(this, CLASS, "getResponseQueue(MQSession)", je);
						}
						throw je;
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, CLASS, "getResponseQueue(MQSession)", session.replyQ);
				}
				return session.replyQ;
			}
		}

		/// <summary>
		/// Puts a command to a broker queue, replies to replyToQ. When checkForResponse is set the
		/// broker's response is awaited at once; when monitorRefresh is set the session awaits it.
		/// </summary>
		internal virtual void sendCommand(string queueName, int priority, string replyToQ, byte[] content, bool monitorRefresh, bool checkForResponse, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", new object[] { queueName, java.lang.Integer.valueOf(priority), replyToQ, content, java.lang.Boolean.valueOf(monitorRefresh), java.lang.Boolean.valueOf(checkForResponse), session });
			}
			MQMsg2 message = new MQMsg2();
			message.setPriority(priority);
			message.setFormat("MQHRF   ");
			message.setReplyToQueueName(replyToQ == null ? "" : replyToQ);
			message.setReplyToQueueManagerName("");
			message.appendByteArray(content);
			MQPutMessageOptions pmo = new MQPutMessageOptions();
			if (connection.getFailIfQuiesce() == 1)
			{
				pmo.options |= MQC.MQPMO_FAIL_IF_QUIESCING;
			}
			MQQueue queue = null;
			try
			{
				queue = session.getQM().accessQueue(queueName, MQC.MQOO_OUTPUT | MQC.MQOO_FAIL_IF_QUIESCING);
				queue.putMsg2(message, pmo);
			}
			catch (com.ibm.mq.MQException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", e, 1);
				}
				javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS3011");
				je.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS, "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", je);
				}
				throw je;
			}
			finally
			{
				if (queue != null)
				{
					try
					{
						queue.close();
					}
					catch (com.ibm.mq.MQException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, CLASS, "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", e, 2);
						}
					}
				}
			}
			if (checkForResponse)
			{
				getBrokerResponse(session, message, true);
			}
			else if (monitorRefresh)
			{
				session.responseRequested(java.lang.System.currentTimeMillis(), message.getMessageId());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)");
			}
		}
	}
}
