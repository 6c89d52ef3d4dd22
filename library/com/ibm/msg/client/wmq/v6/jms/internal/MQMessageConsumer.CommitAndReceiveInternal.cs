/*
 * Runs the synchronous receive path and settles each get by acknowledging it, committing it, or
 * leaving it pending. receiveInternal checks the consumer's state and the timeout, waits for the
 * session to start, checks state again, and passes the remaining time to getMessage.
 * commitIfRequired decides what to do with the current message using acknowledgeMode, syncPoint,
 * setForPubSub, async delivery and the session's transaction settings. It either acts at once or
 * sets the session's commit-required flag so the work stays pending. backoutFailedMsgs requeues or
 * removes baseMessage once its backout count reaches backoutThreshold, then settles it through
 * commitIfRequired as an unwanted message. getIDFromMessage turns a message ID into hex only when
 * its first four bytes match one of four fixed prefixes.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQMessageConsumer : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderMessageConsumer, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
	{
		/// <summary>
		/// messageWanted false means the caller is discarding the message. fromGetMessage selects
		/// the async-delivery branch. Unless that branch applies or the session is in a possible
		/// global transaction, an acknowledge mode outside 0-3 throws MQJMS1001. Any JMSException
		/// raised here is traced and rethrown unchanged.
		/// </summary>
		private void commitIfRequired(bool messageWanted, bool fromGetMessage)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", new object[] { java.lang.Boolean.valueOf(messageWanted), java.lang.Boolean.valueOf(fromGetMessage) });
			}

			// Only builds trace text. It uses the session's constant names, where 1 is auto, 3 is
			// dups-ok, 2 is client and 0 is transacted. For 0 the mode text stays "Not
			// Applicable".
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Message is" + (messageWanted ? " " : " not ") + "wanted", null);
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "commitIfRequired is called from" + (fromGetMessage ? " getMessage " : " receiveAsync ") + "method", null);
				string ackModeText = "Not Applicable";
				string transactedText = "false";
				switch (acknowledgeMode)
				{
				case 1:
					ackModeText = "Session.AUTO_ACKNOWLEDGE";
					break;
				case 3:
					ackModeText = "Session.DUPS_OK_ACKNOWLEDGE";
					break;
				case 2:
					ackModeText = "Session.CLIENT_ACKNOWLEDGE";
					break;
				case 0:
					transactedText = "true";
					break;
				default:
					ackModeText = "Invalid";
					transactedText = "false";
					break;
				}

				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Session.acknowledgeMode = " + ackModeText + " Transacted = " + transactedText, null);
			}

			// This branch applies only when called from getMessage while delivery is async.
			// Callers passing fromGetMessage false go on to the acknowledge-mode logic below.
			// Pub/sub always defers by setting the flag.
			if ((session.usingAsyncMode() || session.hasMessageListener()) && fromGetMessage)
			{
				if (setForPubSub)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "We are in PubSub async delivery mode", null);
					}

					session.setCommitRequired(true);
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "We are in PTP async delivery mode", null);
					}

					// Point-to-point defers a wanted message by setting the flag.
					if (messageWanted)
					{
						session.setCommitRequired(true);
					}
					else
					{
						// A transacted session commits an unwanted message at once only if nothing
						// is already pending. In either case the flag ends up false.
						if (!session.getCommitRequired() && session.transacted)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Message unwanted and commit not required, committing.", null);
							}

							session.commit();
						}

						session.setCommitRequired(false);
					}
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", 1);
				}

				return;
			}

			try
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession.acknowledgeMode = " + acknowledgeMode, null);
				}
				// Pub/sub on a session with inherited support. Auto and dups-ok modes acknowledge
				// now only for a wanted message in purely synchronous use with zero process
				// duration; any other message sets the flag. Transacted and client modes do
				// nothing here.
				if (session.supportsInherited() && setForPubSub)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QueueManager supports ITX calls", null);
					}

					switch (acknowledgeMode)
					{
					case 1:
					case 3:
						if (messageWanted && !session.usingAsyncMode() && !session.hasMessageListener() && session.getProcessDuration() == 0)
						{
							// syncPoint 2 acknowledges only when the message persistence is 1, and
							// syncPoint 1 always acknowledges. Any other syncPoint acknowledges
							// nothing, yet the flag is still cleared.
							if (syncPoint == 2)
							{
								if (baseMessage.getPersistence() == 1)
								{
									session._acknowledgeInternal();
								}
							}
							else if (syncPoint == 1)
							{
								session._acknowledgeInternal();
							}
							session.setCommitRequired(false);
						}
						else
						{
							session.setCommitRequired(true);
						}

						break;
					case 0:
					case 2:
						break;
					default:
					{
						global::javax.jms.JMSException invalidModeException = ConfigEnvironment.newException("MQJMS1001", java.lang.Integer.valueOf(acknowledgeMode));
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", invalidModeException, 1);
						}

						throw invalidModeException;
					}
					}
				}
				else if (session.getDistTransactionMode() == 0 || !session.getTransacted())
				{
					// Reached when not on the inherited pub/sub path and either the distributed
					// transaction mode is 0 or the session is not transacted. Any remaining case
					// counts as a possible global transaction and only traces.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QueueManager doesn't support ITX calls or we're in PTP mode", null);
					}

					switch (acknowledgeMode)
					{
					case 1:
					case 3:
						// Auto and dups-ok follow the same syncPoint rule as above, without the
						// wanted or synchronous conditions, and always clear the flag.
						if (syncPoint == 2)
						{
							if (baseMessage.getPersistence() == 1)
							{
								session._acknowledgeInternal();
							}
						}
						else if (syncPoint == 1)
						{
							session._acknowledgeInternal();
						}
						session.setCommitRequired(false);
						break;
					case 0:
					case 2:
						// Transacted (0) and client (2) sessions settle a discarded message at
						// once only if nothing is pending: mode 0 commits and mode 2 acknowledges.
						// A wanted message, or any message while work is pending, sets the flag
						// instead. Example: client mode, unwanted, flag false gives
						// _acknowledgeInternal and the flag stays false.
						if (!messageWanted && !session.getCommitRequired())
						{
							if (acknowledgeMode == 0)
							{
								session.commit();
							}
							else
							{
								session._acknowledgeInternal();
							}
							session.setCommitRequired(false);
						}
						else
						{
							session.setCommitRequired(true);
						}

						break;
					default:
					{
						global::javax.jms.JMSException invalidModeException = ConfigEnvironment.newException("MQJMS1001", java.lang.Integer.valueOf(acknowledgeMode));
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", invalidModeException, 2);
						}

						throw invalidModeException;
					}
					}
				}
				else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession.getDistTransactionMode = " + session.getDistTransactionMode(), null);
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "In a possible global transactional mode. Skipping any commit or acknowledge attempts.", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", ex);
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", ex, 3);
				}

				throw;
			}

			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "commitIfRequired(boolean,boolean)", 2);
			}
		}

		/// <summary>
		/// Acts only when backoutThreshold is non-zero and baseMessage's backout count has reached
		/// it. Example: threshold 3 with count 3 attempts a requeue, while count 2, or threshold 0,
		/// does nothing.
		/// </summary>
		private void backoutFailedMsgs()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()");
			}

			if (backoutThreshold != 0 && baseMessage.getBackoutCount() >= backoutThreshold)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "backoutThreshold reached", null);
				}

				try
				{
					// If requeue fails, the message goes to removeBadMessage instead. If removal
					// also fails, that exception is rethrown and the commit step below is skipped.
					backoutRequeue(baseMessage);
				}
				catch (global::javax.jms.JMSException requeueException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()", requeueException, 1);
					}

					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Message requeue failed. Treating it as a bad message", null);
					}

					// The reason code comes from a linked MQException when there is one; otherwise
					// the fixed 2362 is used.
					global::java.lang.Exception linkedException = requeueException.getLinkedException();
					int reasonCode;
					if (linkedException != null && linkedException is global::com.ibm.mq.MQException)
					{
						reasonCode = ((global::com.ibm.mq.MQException)linkedException).reasonCode;
					}
					else
					{
						reasonCode = 2362;
					}

					try
					{
						removeBadMessage(baseMessage, reasonCode);
					}
					catch (global::javax.jms.JMSException removeException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()", removeException, 2);
						}

						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()", removeException);
						}

						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()", removeException);
						}

						throw;
					}
				}

				// Settles the get as an unwanted message from the get path. Afterwards, transacted
				// and client sessions set the flag to true, so the work stays pending for the
				// application's next commit or acknowledge. The mode here is read from the
				// session, not from the consumer's acknowledgeMode field.
				commitIfRequired(false, true);
				switch (session.getAcknowledgeMode())
				{
				case 0:
				case 2:
					session.setCommitRequired(true);
					break;
				}
			}

			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutFailedMsgs()");
			}
		}

		/// <summary>
		/// Returns null for a null message, or for an ID whose first four bytes match none of the
		/// four prefixes. Otherwise it returns the bytes after the prefix as two-digit lower-case
		/// hex. Example: trailing bytes 0x05, 0xA3 give "05a3".
		/// </summary>
		private string getIDFromMessage(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 msg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[] { msg });
			}

			if (msg == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 1);
				}

				return null;
			}

			byte[] messageId = msg.getMessageId();
			// Each case checks all four prefix bytes. A full match breaks out to the conversion
			// below; a mismatch returns null.
			switch (messageId[0])
			{
			case 65:
			{
				if (messageId[1] == 77 && messageId[2] == 81 && messageId[3] == 32)
				{
					break;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 2);
				}

				return null;
			}
			case 67:
			{
				if (messageId[1] == 83 && messageId[2] == 81 && messageId[3] == 32)
				{
					break;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 3);
				}

				return null;
			}
			case 193:
			{
				if (messageId[1] == 212 && messageId[2] == 216 && messageId[3] == 64)
				{
					break;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 4);
				}

				return null;
			}
			case 195:
				if (messageId[1] == 226 && messageId[2] == 216 && messageId[3] == 64)
				{
					break;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 5);
				}

				return null;
			default:
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", null, 6);
				}

				return null;
			}

			global::java.lang.StringBuffer idBuffer = new global::java.lang.StringBuffer();
			// Starts at index 4 to skip the prefix. byte is unsigned in C#, so value is 0-255, and
			// the leading "0" for values below 16 keeps every byte at exactly two digits.
			for (int i = 4; i < messageId.Length; i++)
			{
				int value = messageId[i];
				if (value < 16)
				{
					idBuffer.append("0");
				}

				idBuffer.append(java.lang.Integer.toHexString(value));
			}

			string result = idBuffer.toString();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getIDFromMessage(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", result, 7);
			}

			return result;
		}

		/// <summary>
		/// The steps run in a fixed order: validate, wait for session start, recheck, then
		/// getMessage with whatever time is left. timeOut -1 waits without limit. timeOut 0 returns
		/// null at once if the session is stopped. A positive timeOut bounds the wait for start,
		/// and the leftover time is passed on.
		/// </summary>
		private global::com.ibm.msg.client.provider.ProviderMessage receiveInternal(long timeOut)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(
					this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
					"receiveInternal(long)", new object[] { java.lang.Long.valueOf(timeOut) });
			}

			try
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, "Performing initial validity checks", null);
				}

				// The IllegalStateException text depends on whether the consumer is set for
				// pub/sub, point-to-point, or neither.
				if (closed || session == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "ProviderSession is closed or null.", null);
					}

					string errorMessage;
					if (setForPubSub)
					{
						errorMessage = ConfigEnvironment.getErrorMessage("MQJMS3034");
					}
					else if (setForPTP)
					{
						errorMessage = ConfigEnvironment.getErrorMessage("MQJMS3033");
					}
					else
					{
						errorMessage = ConfigEnvironment.getErrorMessage("MQJMS3038");
					}

					global::javax.jms.IllegalStateException closedException = new global::javax.jms.IllegalStateException(errorMessage);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", closedException, 1);
					}

					throw closedException;
				}

				if (queue == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "Queue is null.", null);
					}

					global::javax.jms.JMSException noQueueException = ConfigEnvironment.newException("MQJMS2001");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", noQueueException, 2);
					}

					throw noQueueException;
				}

				// A synchronous receive is refused while the session delivers asynchronously,
				// unless it is called from within onMessage.
				if (!session.callingFromOnMessage() && (session.usingAsyncMode() || session.hasMessageListener()))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "ProviderSession is in async mode.", null);
					}

					global::javax.jms.JMSException asyncModeException = ConfigEnvironment.newException("MQJMS1013");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", asyncModeException, 3);
					}

					throw asyncModeException;
				}

				// Only -1 or a value from 0 to int.MaxValue is accepted. Example: -5 or 3000000000
				// throws MQJMS1067.
				if (timeOut != -1L && (timeOut > 2147483647L || timeOut < 0L))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "Invalid timeOut.", null);
					}

					global::javax.jms.JMSException timeOutException = ConfigEnvironment.newException("MQJMS1067");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", timeOutException, 4);
					}

					throw timeOutException;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, "Finished validity checks", null);
				}

				if (timeOut == 0 && session.isStopped())
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "early return. ProviderSession closed and timeOut = 0", null);
					}

					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", null, 1);
					}

					return null;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, "receiveInternal - waiting for session start", null);
				}

				long remainingTime;
				// After an unbounded wait, remainingTime is set to -1 so getMessage also waits
				// without limit.
				if (timeOut == -1L)
				{
					session.waitForStart();
					remainingTime = -1L;
				}
				else
				{
					remainingTime = session.waitForStart(timeOut);
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, "receiveInternal - session started", null);
				}

				// If a positive timeout is used up waiting for start, the method returns null
				// instead of calling getMessage.
				if (timeOut > 0 && remainingTime == 0L)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "Out of time waiting for ProviderSession to start. Returning null", null);
					}

					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", null, 2);
					}

					return null;
				}

				// Checked again because the session may have stopped, or the consumer closed,
				// while this call was waiting.
				if (!session.isStarted() || closed)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this,
							"ProviderSession stopped or closed while getting transation Lock. Returning null", null);
					}

					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(
							this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
							"receiveInternal(long)", null, 3);
					}

					return null;
				}

				JMSMessage message = getMessage(remainingTime);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(
						this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
						"receiveInternal(long)", message, 4);
				}

				return message;
			}
			catch (global::javax.jms.JMSException ex)
			{
				// Every JMSException from the checks or from getMessage is traced and rethrown
				// unchanged.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(
						this,
						"com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
						"receiveInternal(long)", ex);
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
						this,
						"com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
						"receiveInternal(long)", ex, 5);
				}

				throw;
			}
		}
	}
}
