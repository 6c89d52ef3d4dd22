/*
 * Provides the session's acknowledge, child-closing and commit steps. _acknowledge branches on
 * getAcknowledgeMode() and calls _acknowledgeInternal either always or only when forced, depending
 * on the mode. closeAllChildren closes every producer, then every consumer, by iterating over
 * copies of the two shared vectors. commitQ and commitT share the same checks and error mapping:
 * the session must be transacted and qm must be set, and the commit runs under
 * getTransactionLock() before clearing the commit-required flag. commitT adds the choice of an
 * asynchronous commit and a broker-response round trip driven by the responseOnCommit and
 * responsePending fields.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQSession : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, JMSAcknowledgePoint
	{
		/// <summary>
		/// Acknowledges according to the session's acknowledge mode. Modes 0 and unknown values do
		/// nothing, mode 2 always acknowledges, and modes 1 and 3 acknowledge only when forceAck is
		/// true. For example, mode 1 with forceAck false falls out of the switch with num 0, so
		/// nothing is acknowledged. Any JMSException from _acknowledgeInternal is traced and
		/// rethrown unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void _acknowledge(bool forceAck)
		{
			// The bool is held as 0 or 1 and tested with num != 0 throughout.
			int num = forceAck ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			try
			{
				switch (this.getAcknowledgeMode())
				{
				// Mode 0 is the transacted case per the trace text. Acknowledgement is left to
				// commit, so the method returns without calling _acknowledgeInternal.
				case 0:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "SESSION_TRANSACTED ProviderSession. Returning", null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", 1);
					}
					return;
				// Auto-acknowledge only breaks out of the switch; whether anything is acknowledged
				// is decided by forceAck after the switch.
				case 1:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("AUTO_ACKNOWLEDGE ProviderSession. forceAck = ").append(num != 0).toString(), null);
					}
					break;
				// Client-acknowledge acknowledges unconditionally and returns early, so forceAck
				// has no effect in this mode.
				case 2:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "CLIENT_ACKNOWLEDGE ProviderSession. Acknowledging message", null);
					}
					this._acknowledgeInternal();
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", 2);
					}
					return;
				// Dups-ok behaves like mode 1: acknowledgement happens only if forceAck is set.
				case 3:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("DUPS_OK_ACKNOWELDGE ProviderSession. forceAck = ").append(num != 0).toString(), null);
					}
					break;
				// Any mode value outside 0 to 3 is traced and ignored rather than raising an
				// error.
				default:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unknown AcknowledgeMode. GIving up and returning", null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", 3);
					}
					return;
				}
				// Reached only from modes 1 and 3, which break out of the switch instead of
				// returning.
				if (num != 0)
				{
					this._acknowledgeInternal();
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", ex);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", ex);
				}
				throw;
			}
			// The trace exit ids 1 to 4 tell apart the four ways out of the method.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledge(boolean)", 4);
			}
		}

		/// <summary>
		/// Closes all producers and then all consumers of this session, passing true to each close.
		/// Failures on one child are traced and skipped so the remaining children are still closed.
		/// The force argument is only traced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void closeAllChildren(bool force)
		{
			int num = force ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Iterating a clone gives a snapshot, so changes to messageProducers made while
			// children close do not disturb the enumeration.
			global::java.util.Vector vector = (global::java.util.Vector)this.messageProducers.clone();
			global::java.util.Enumeration enumeration = vector.elements();
			while (enumeration.hasMoreElements())
			{
				try
				{
					global::com.ibm.msg.client.provider.ProviderMessageProducer providerMessageProducer = (global::com.ibm.msg.client.provider.ProviderMessageProducer)enumeration.nextElement();
					providerMessageProducer.close(true);
				}
				catch (global::javax.jms.JMSException ex)
				{
					// A JMSException from one producer is traced but not rethrown, and the loop
					// moves on to the next element.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)", ex, 1);
					}
				}
				catch (global::java.util.NoSuchElementException ex2)
				{
					// If the enumeration runs out of elements mid-step, the loop stops instead of
					// propagating the exception.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)", ex2, 2);
					}
					break;
				}
			}
			// Consumers are handled the same way as producers, over their own snapshot of
			// messageConsumers, after every producer has been attempted.
			global::java.util.Vector vector2 = (global::java.util.Vector)this.messageConsumers.clone();
			enumeration = vector2.elements();
			while (enumeration.hasMoreElements())
			{
				try
				{
					global::com.ibm.msg.client.provider.ProviderMessageConsumer providerMessageConsumer = (global::com.ibm.msg.client.provider.ProviderMessageConsumer)enumeration.nextElement();
					// Consumers are closed with true and a null second argument.
					providerMessageConsumer.close(true, null);
				}
				catch (global::javax.jms.JMSException ex3)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)", ex3, 3);
					}
				}
				catch (global::java.util.NoSuchElementException ex4)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)", ex4, 4);
					}
					break;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeAllChildren(boolean)");
			}
		}

		/// <summary>
		/// Commits the transacted session through qm.commit() and maps any MQException into a
		/// JMSException. It throws IllegalStateException (MQJMS1019) when the session is not
		/// transacted, and MQJMS2004 when qm is null. Both checks run before the lock is taken.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void commitQ()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()");
			}
			try
			{
				if (!this.transacted)
				{
					string text = "MQJMS1019";
					string message = ConfigEnvironment.getErrorMessage(text);
					global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(message, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", ex, 1);
					}
					throw ex;
				}
				if (this.qm == null)
				{
					global::javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", ex2, 2);
					}
					throw ex2;
				}
				try
				{
					// commit and the clearing of the commit-required flag happen under the
					// transaction lock, so code holding the same lock sees both together. If
					// commit throws, setCommitRequired(false) is skipped and the flag keeps its
					// value.
					lock (this.getTransactionLock())
					{
						this.qm.commit();
						this.setCommitRequired(false);
					}
				}
				catch (global::com.ibm.mq.MQException mqException)
				{
					global::javax.jms.JMSException commitException;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", mqException, 1);
					}
					// The completion and reason codes pick the exception type. A warning
					// completion with reason 2003 becomes a TransactionRolledBackException
					// (MQJMS0011) with the MQException as both the linked exception and the cause.
					// Any other pair becomes MQJMS2009 with the MQException as the linked
					// exception only.
					int completionCode = mqException.completionCode;
					int reasonCode = mqException.reasonCode;
					if (completionCode == com.ibm.mq.constants.CMQC.MQCC_WARNING && reasonCode == 2003)
					{
						string text2 = "MQJMS0011";
						string message2 = ConfigEnvironment.getErrorMessage(text2);
						commitException = new global::javax.jms.TransactionRolledBackException(message2, text2);
						commitException.setLinkedException(mqException);
						commitException.initCause(mqException);
					}
					else
					{
						commitException = ConfigEnvironment.newException("MQJMS2009");
						commitException.setLinkedException(mqException);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", commitException, 3);
					}
					throw commitException;
				}
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				// This outer handler also catches the exceptions thrown above, so each one is
				// traced a second time before being rethrown.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", jmsException, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()", jmsException, 4);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitQ()");
			}
		}

		/// <summary>
		/// Does the same checks and commit as commitQ, but may commit asynchronously and may wait
		/// for a broker response after the commit. Errors map to the same two JMSException kinds as
		/// in commitQ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void commitT()
		{
			// on is a constant true, so the comparisons against it are plain tests of the boolean
			// fields and of checkForResponse's result.
			bool on = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()");
			}
			try
			{
				if (!this.transacted)
				{
					string text = "MQJMS1019";
					string message = ConfigEnvironment.getErrorMessage(text);
					global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(message, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", ex, 1);
					}
					throw ex;
				}
				if (this.qm == null)
				{
					global::javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", ex2, 2);
					}
					throw ex2;
				}
				try
				{
					lock (this.getTransactionLock())
					{
						// The asynchronous commit is used only when outcomeNotification is false
						// and supportsInherited() returns true. For example, outcomeNotification
						// false with supportsInherited() true gives num 1, so asyncCommit is
						// called. If outcomeNotification is true, qm.commit() is called
						// regardless.
						int num = (!this.outcomeNotification && this.supportsInherited()) ? 1 : 0;
						if (num != 0)
						{
							this.qm.asyncCommit();
						}
						else
						{
							this.qm.commit();
						}
						this.setCommitRequired(false);
						// A pending responseOnCommit is consumed here: the flag is reset,
						// responsePending is set, and the current time in milliseconds is recorded
						// in responsePutTime before the services manager is asked about a
						// response. These steps run only after a commit call that did not throw.
						if (this.responseOnCommit == on)
						{
							this.responseOnCommit = false;
							this.responsePending = true;
							this.responsePutTime = global::java.lang.System.currentTimeMillis();
							// getBrokerResponse is called with a new, empty MQMsg2 only when
							// checkForResponse reports true for this session. A JMSException from
							// it is rethrown, even though the commit has already completed and the
							// flag has been cleared.
							if (this.getServicesMgr().checkForResponse(this) == on)
							{
								try
								{
									global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 msgHandle = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2();
									this.getServicesMgr().getBrokerResponse(this, msgHandle, false);
								}
								catch (global::javax.jms.JMSException ex3)
								{
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", ex3, 1);
									}
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", ex3, 3);
									}
									throw;
								}
							}
						}
					}
				}
				catch (global::com.ibm.mq.MQException mqException)
				{
					global::javax.jms.JMSException commitException;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", mqException, 2);
					}
					int completionCode = mqException.completionCode;
					int reasonCode = mqException.reasonCode;
					// This uses the same reason-code mapping as commitQ. Here the rolled-back
					// exception is built from ConfigEnvironment.getMessage with no separate
					// error-code argument.
					if (completionCode == com.ibm.mq.constants.CMQC.MQCC_WARNING && reasonCode == 2003)
					{
						commitException = new global::javax.jms.TransactionRolledBackException(ConfigEnvironment.getMessage("MQJMS0011"));
						commitException.setLinkedException(mqException);
						commitException.initCause(mqException);
					}
					else
					{
						commitException = ConfigEnvironment.newException("MQJMS2009");
						commitException.setLinkedException(mqException);
					}
					// On a failed commit, responseOnCommit is cleared, but responsePending and
					// responsePutTime are left as they were.
					if (this.responseOnCommit == on)
					{
						this.responseOnCommit = false;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", commitException, 4);
					}
					throw commitException;
				}
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				// JMSExceptions from the state checks, the broker response or the mapping above
				// all pass through here, where they are traced and rethrown unchanged.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", jmsException, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()", jmsException, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commitT()");
			}
		}
	}
}
