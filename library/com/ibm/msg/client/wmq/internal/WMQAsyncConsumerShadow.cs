/*
 * Runs a message consumer that receives messages through an asynchronous callback rather than a
 * blocking receive. setMessageListener registers or removes that callback with MQCB, and the
 * messaging layer then calls consumer for each message or control event. consumer forwards
 * callbacks for a shared cached object handle to the consumer registered in hObjCache. It converts
 * message data into a provider message through receiveMarshal, screens it with poisonous, and
 * hands it to the listener through honourNoLocal. For one read-ahead close policy, closeInternal
 * waits on delayedCloseLock until a control callback in consumer sets delayedCloseFinished;
 * receiveInternal always returns null.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using java.util.concurrent.locks;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.@internal
{
	internal class WMQAsyncConsumerShadow : WMQConsumerShadow, com.ibm.mq.jmqi.MQConsumer
	{
		/// <summary>
		/// Milliseconds that closeInternal waits, once, on delayedCloseLock for the delayed-close
		/// callback before it raises JMSWMQ2001.
		/// </summary>
		private const int closeWaitTime = 30000;

		/// <summary>
		/// Identification string that the static constructor writes to trace when tracing is on.
		/// </summary>
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQAsyncConsumerShadow.java";

		/// <summary>
		/// Set to true under delayedCloseLock by consumer when a control callback reports
		/// completion code 2 with reason 2518. closeInternal reads it before and after its wait,
		/// and nothing in this class resets it.
		/// </summary>
		protected internal bool delayedCloseFinished;

		/// <summary>
		/// Monitor that pairs the wait in closeInternal with the notify in consumer. It is created
		/// in the constructor, so it is never null.
		/// </summary>
		protected internal object delayedCloseLock;

		/// <summary>
		/// The listener that honourNoLocal hands messages to. setMessageListener uses null versus
		/// non-null here to decide whether to register or deregister the callback.
		/// </summary>
		protected internal com.ibm.msg.client.provider.ProviderMessageListener listener;

		/// <summary>
		/// When false, the assertion checks in closeInternal, poisonous and consumer throw
		/// AssertionError if their precondition fails.
		/// </summary>
		internal static bool assertionsDisabled;

		internal WMQAsyncConsumerShadow(JmsPropertyContext jmsProps, WMQConsumerOwner owner, WMQDestination destination, string selector, bool nolocal, string subscriptionName) : base(jmsProps, owner, destination, selector, nolocal, subscriptionName)
		{
			// Base class setup does the rest; only the delayed-close monitor is added here.
			delayedCloseLock = new object();
		}

		static WMQAsyncConsumerShadow()
		{
			// desiredAssertionStatus reports whether assertions are enabled for this class, and
			// the result is inverted, so each check reads as !assertionsDisabled.
			assertionsDisabled = !ikvm.@internal.ClassLiteral<WMQAsyncConsumerShadow>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "static", "SCCS id", sccsid1);
			}
		}

		/// <summary>
		/// Closes the consumer. When isSelector is false, only the listener is removed through
		/// setMessageListener(null) and the handles stay open. Otherwise the object handle, and for
		/// topics the subscription handle, are closed. A non-null lock must already be held by the
		/// caller. It is released during the delayed-close wait and taken back in the finally
		/// block, so the caller holds it again on both return and throw.
		/// </summary>
		[LineNumberTable(new byte[] {159, 107, 66, 103, byte.MaxValue, 4, 72, 163, 103, 229, 69, 108, 108, 162, 146, 200, 132, 187, 252, 70, 174, 139, 99, 122, 166, 136, byte.MaxValue, 2, 73, byte.MaxValue, 19, 57, 98, 103, byte.MaxValue, 18, 71, 136, 103, 120, 115, 103, 178, byte.MaxValue, 3, 69, 188, 103, 176, 99, 102, 246, 58, 105, 176, 99, 134, 144, 151, 101, 141, 223, 25, 98, 162, byte.MaxValue, 25, 71, 171, 103, 177, 225, 72, 139, 173, 186, byte.MaxValue, 25, 69, 99, 218, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		internal override void closeInternal(ReentrantLock _reentrantLock, bool isSelector)
		{
			int num = isSelector ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)", new object[2]
				{
                    _reentrantLock,
                    java.lang.Boolean.valueOf(num != 0)
                });
			}
			if (num == 0)
			{
				this.setMessageListener(null);
			}
			else
			{
				com.ibm.mq.jmqi.handles.Pint pint1 = this.env.newPint();
				com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint();
				int num2 = 0;
				// A policy value of 2 selects the delayed close, which starts with MQCLOSE option
				// 32. Any other value skips to the plain close below with num2 still 0, so the
				// object handle is closed there.
				int intProperty = this.destination.getIntProperty("readAheadClosePolicy");
				if (intProperty == 2)
				{
					int Options = 32;
					this.mq.MQCLOSE(this.hconn, this.phobj, Options, pint2, pint1);
					// Completion code 1 with reason 2458 is the only outcome that waits for the
					// close to finish through a callback. Any other outcome goes to
					// checkJmqiCallSuccess, which may throw.
					if (pint2.x == 1 && pint1.x == 2458)
					{
						lock (delayedCloseLock)
						{
							try
							{
								// resumeAsyncService lets callbacks run, so consumer can deliver
								// the control event that sets delayedCloseFinished.
								// suspendAsyncService below stops them again once the wait
								// succeeds.
								this.helper.resumeAsyncService();
								if (_reentrantLock != null)
								{
									if (!WMQAsyncConsumerShadow.assertionsDisabled && !_reentrantLock.isHeldByCurrentThread())
									{
										throw new java.lang.AssertionError();
									}
									// The caller's lock is released so it is not held during a
									// wait of up to 30000 ms. The finally block takes it back.
									_reentrantLock.unlock();
								}
								// If the callback has already set the flag, the wait is skipped.
								// Otherwise wait releases delayedCloseLock so consumer can enter
								// it, set the flag and notify.
								if (!this.delayedCloseFinished)
								{
									try
									{
										// An interrupt ends the wait early and is only traced; the
										// flag is then rechecked the same way as after a timeout.
										java.lang.Object.instancehelper_wait(this.delayedCloseLock, closeWaitTime);
									}
									catch (java.lang.InterruptedException interruptedException)
									{
										if (Trace.isOn)
										{
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)", interruptedException);
										}
									}
									// A flag still false after the wait means a timeout or an
									// interrupt. JMSWMQ2001 is raised naming the destination, and
									// the finally block still re-locks the caller's lock.
									if (!this.delayedCloseFinished)
									{
										java.util.HashMap param1 = new java.util.HashMap();
										param1.put("XMSC_DESTINATION_NAME", this.destination.getName());
										javax.jms.JMSException jmsException = (javax.jms.JMSException)(object)NLSServices.createException("JMSWMQ2001", param1);
										if (Trace.isOn)
										{
											Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)", jmsException);
										}
										throw jmsException;
									}
								}
								this.helper.suspendAsyncService();
							}
							finally
							{
								if (Trace.isOn)
								{
									Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)");
								}
								if (_reentrantLock != null)
								{
									_reentrantLock.@lock();
								}
							}
						}
					}
					else if (this.destination.isTopic())
					{
						// For a topic, num2 = 1 records that the object handle is already closed.
						// The closing of the subscription handle below still runs, but the final
						// MQCLOSE on phobj is skipped.
						WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ2003", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint1, this.env, "XN00M001", this.helper.getConnection(), this.hconn);
						num2 = 1;
					}
					else
					{
						// For a queue, the first MQCLOSE has done all the work once it is checked.
						// Only the async consumer count is dropped before returning.
						WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ2000", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint1, this.env, "XN00M001", this.helper.getConnection(), this.hconn);
						this.helper.removeAsyncConsumer();
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)", 1);
						}
						return;
					}
				}
				// This call balances the addAsyncConsumer in registerMessageListener. It is
				// reached after a successful delayed close, after a topic close, or when the
				// policy is not 2.
				this.helper.removeAsyncConsumer();
				if (this.destination.isTopic())
				{
					// The subscription handle is closed with option 0 before the object handle,
					// and its result is checked against JMSWMQ0025.
					this.mq.MQCLOSE(this.hconn, this.phsub, 0, pint2, pint1);
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0025", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint1, this.env, "XN004009", this.helper.getConnection(), this.hconn);
				}
				// Closes the object handle with option 0 unless the topic branch above has already
				// closed it.
				if (num2 == 0)
					this.mq.MQCLOSE(this.hconn, this.phobj, 0, pint2, pint1);
			}
			if (!Trace.isOn)
				return;
			Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(ReentrantLock,boolean)", 2);
		}

		/// <summary>
		/// Chooses among four cases by whether the current and new listeners are null. If both are
		/// null, nothing is done. If both are set, only the reference is swapped. Going from null
		/// to a listener registers the callback. Going from a listener to null deregisters it. The
		/// field and the registration are kept in step: a failed registration restores null, and a
		/// failed deregistration leaves the old listener set.
		/// </summary>
		[LineNumberTable(new byte[] {163, 111, 103, 250, 72, 139, 106, 181, 133, 171, 103, 101, 166, 199, 248, 79, 226, 50, 97, 103, 209, 167, 103, 177, 199, 166, 199, 103, 176})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		internal override void setMessageListener(com.ibm.msg.client.provider.ProviderMessageListener newListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "setMessageListener(ProviderMessageListener)", new object[1]
				{
                    newListener
                });
			}
			if (this.listener == null && newListener == null)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "setMessageListener(ProviderMessageListener)", "No operation required, the local listener is null and this method was passed null");
				}
			}
			else if (this.listener != null && newListener != null)
			{
				// Swapping listeners needs no MQCB call, because honourNoLocal reads this field at
				// every delivery.
				this.listener = newListener;
			}
			else if (newListener != null)
			{
				// The field is set before registering because callbacks can arrive once MQCB
				// succeeds, and honourNoLocal calls this.listener.
				this.listener = newListener;
				try
				{
					this.registerMessageListener();
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "setMessageListener(ProviderMessageListener)", jmsException);
					}
					// Restores null so the field again reports no registered callback, and a later
					// call will try registering afresh.
					this.listener = null;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "setMessageListener(ProviderMessageListener)", jmsException);
					}
					throw jmsException;
				}
			}
			else
			{
				// Deregisters before clearing the field, so if deregistration throws, the listener
				// stays set.
				this.deregisterMessageListener();
				this.listener = null;
			}
			if (!Trace.isOn)
				return;
			Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "setMessageListener(ProviderMessageListener)");
		}

		/// <summary>
		/// Returns true when the message has been dealt with here and must not be delivered. A null
		/// provider message sends the raw MQMD and buffer to the poison handler. A backout count of
		/// 0 returns false without creating the poison handler. Otherwise
		/// poison.shouldMessageBeRequeued decides. For example, with a backout count of 3,
		/// shouldMessageBeRequeued(3) returning true means handlePoisonMessage runs and true is
		/// returned. Any JMSException triggers recovery and also returns true.
		/// </summary>
		[LineNumberTable(new byte[] {162, 35, 103, byte.MaxValue, 3, 72, 102, 103, 181, 102, 110, 103, 151, 103, 183, 167, 104, 103, 183, 196, 102, 115, 113, 103, 183, byte.MaxValue, 0, 125, 229, 6, 97, 103, 242, 70, 103, 110, 242, 72, 99, 99, 110, 99, 130, 105, 163, 133, 105, 184, 127, 0, 109, 135, byte.MaxValue, 0, 77, 229, 53, 98, 103, 179, 103, 110, 111, 120, 110, 179, 103, 183, 162, 103, 183})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool poisonous(com.ibm.mq.jmqi.MQMD mqmd, ProviderMessage pm, java.nio.ByteBuffer[] bufferHolder)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", new object[]
				{
					mqmd,
					pm,
					bufferHolder
				});
			}
			try
			{
				if (pm == null)
				{
					if (Trace.isOn)
					{
						Trace.traceInfo(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer[])", "message does not contain a provider message. Moving to the backout queue");
					}
					this.initialisePoison();
					this.poison.handlePoisonMessage(mqmd, bufferHolder);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer[])", java.lang.Boolean.valueOf(true), 5);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", java.lang.Boolean.valueOf(true), 1);
					}
					return true;
				}
				// A backout count of 0 means no earlier backout, so the message is delivered
				// without consulting the poison handler.
				if (mqmd.getBackoutCount() == 0)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", java.lang.Boolean.valueOf(false), 2);
					}
					return false;
				}
				this.initialisePoison();
				if (this.poison.shouldMessageBeRequeued(mqmd.getBackoutCount()))
				{
					this.poison.handlePoisonMessage((WMQMessage)(object)pm);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", java.lang.Boolean.valueOf(true), 3);
					}
					return true;
				}
			}
			catch (javax.jms.JMSException jMSException2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", jMSException2, 1);
				}
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("XMSC_INSERT_EXCEPTION", jMSException2);
				com.ibm.msg.client.commonservices.Log.Log.log(this, "poisonous()", "JMSWMQ0036", hashMap);
				try
				{
					// A message counts as persistent when the provider message has delivery mode
					// 2, or, with no provider message, when the MQMD persistence is 1. Only
					// persistent messages drive the connection's exception listener, with
					// isConnectionBroken supplying the broken flag.
					bool flag = false;
					if (pm != null)
					{
						if (pm.getJMSDeliveryMode().intValue() == 2)
						{
							flag = true;
						}
					}
					else if (mqmd.getPersistence() == 1)
					{
						flag = true;
					}
					if (flag)
					{
						bool param1 = this.isConnectionBroken(jMSException2);
						((WMQConnection)this.helper.getConnection()).driveExceptionListener(jMSException2, param1);
					}
					if (!WMQAsyncConsumerShadow.assertionsDisabled && !(this.helper is WMQSession))
					{
						throw new java.lang.AssertionError();
					}
					WMQSession wMQSession = (WMQSession)this.helper;
					// The assertion above guards this cast. The session is rolled back and the
					// async consumer count is dropped.
					wMQSession.rollback();
					this.helper.removeAsyncConsumer();
				}
				catch (javax.jms.JMSException jMSException4)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", jMSException4, 2);
					}
					// Any failure during recovery is recorded through Trace.ffst and otherwise
					// swallowed; true is still returned.
					java.util.HashMap hashMap2 = new java.util.HashMap();
					hashMap2.put("exception1", jMSException2);
					hashMap2.put("exception2", jMSException4);
					hashMap2.put("destination", this.destination.getName());
					hashMap2.put("mqmd", mqmd);
					Trace.ffst(this, "consume(Hconn,MQMD,MQGMO,ByteNuffer,MQCBC)", "XN00M006", hashMap2, null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", java.lang.Boolean.valueOf(true), 4);
				}
				return true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "poisonous(MQMD,ProviderMessage,ByteBuffer [ ])", java.lang.Boolean.valueOf(false), 5);
			}
			return false;
		}

		/// <summary>
		/// Delivers the message to the listener unless nolocal is set and the message's
		/// JMS_IBM_ConnectionID equals this connection's id. If the property cannot be read, or pm
		/// is null, text2 stays null. The ids then compare unequal, so the message, even a null
		/// one, is delivered.
		/// </summary>
		[LineNumberTable(new byte[] {161, 230, 103, 190, 203, 123, 98, 134, 254, 78, 229, 52, 97, 103, 209, 103, 110, 120, 110, 211, 169, 108, 162, 103, 176, 194, 140, 103, 176})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void honourNoLocal(com.ibm.mq.jmqi.MQMD mqmd, ProviderMessage pm)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "honourNoLocal(MQMD,ProviderMessage)", new object[]
				{
					mqmd,
					pm
				});
			}
			if (this.nolocal)
			{
				string text = ((WMQConnection)this.helper.getConnection()).getHconn().getConnectionIdAsString();
				string text2 = null;
				if (pm != null)
				{
					try
					{
						text2 = pm.getStringProperty("JMS_IBM_ConnectionID");
					}
					catch (javax.jms.JMSException jMSException2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "honourNoLocal(MQMD,ProviderMessage)", jMSException2);
						}
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("exception1", jMSException2);
						hashMap.put("destination", this.destination.getName());
						hashMap.put("msg", pm);
						Trace.ffst(this, "consume(Hconn,MQMD,MQGMO,ByteNuffer,MQCBC)", "XN00M004", hashMap, null);
					}
				}
				// Equal ids mean the message was published on this same connection, so it is
				// discarded with only a trace entry.
				if (!java.lang.String.instancehelper_equals(text, text2))
				{
					this.listener.onMessage(pm);
				}
				else if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.ApiAsyncConsumerShadow", "noLocal, Message disgarded as ConnectionID matched our ConnectionID");
				}
			}
			else
			{
				this.listener.onMessage(pm);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "honourNoLocal(MQMD,ProviderMessage)");
			}
		}

		/// <summary>
		/// Adjusts the base get-message options. options &amp; -2 clears bit value 1, and 8192 is
		/// then set. For example, base options of 1 become 0 and then 8192. registerMessageListener
		/// and the call-type 7 path in consumer use this result.
		/// </summary>
		[LineNumberTable(new byte[] {163, 16, 103, 191, 0, 232, 69, 103, 101, 136, 103, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		internal override com.ibm.mq.jmqi.MQGMO computeGMO(int waitInterval)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "computeGMO(int)", new object[]
				{
					java.lang.Integer.valueOf(waitInterval)
				});
			}
			com.ibm.mq.jmqi.MQGMO mQGMO = base.computeGMO(waitInterval);
			int options = mQGMO.getOptions();
			options &= -2;
			options |= 8192;
			mQGMO.setOptions(options);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "computeGMO(int)", mQGMO);
			}
			return mQGMO;
		}

		/// <summary>
		/// Decides whether an exception signals a broken connection. A JMSException is decided by
		/// recursing into its linked exception. MQException and JmqiException are decided by
		/// Reason.isConnectionBroken on their reason codes. Any other type, or null, gives false.
		/// For example, a JMSException linking a JmqiException takes its answer from that
		/// JmqiException's reason.
		/// </summary>
		[LineNumberTable(new byte[] {162, 154, 103, 186, 98, 104, 135, 109, 98, 104, 103, 108, 98, 104, 103, 140, 103, 182})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isConnectionBroken(java.lang.Exception ex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "isConnectionBroken(Exception)", new object[]
				{
					ex
				});
			}
			int num = 0;
			if (ex is javax.jms.JMSException)
			{
				javax.jms.JMSException ex2 = (javax.jms.JMSException)ex;
				num = (this.isConnectionBroken(ex2.getLinkedException()) ? 1 : 0);
			}
			else if (ex is com.ibm.mq.MQException)
			{
				com.ibm.mq.MQException ex3 = (com.ibm.mq.MQException)ex;
				num = (com.ibm.msg.client.wmq.common.@internal.Reason.isConnectionBroken(ex3.getReason()) ? 1 : 0);
			}
			else if (ex is com.ibm.mq.jmqi.JmqiException)
			{
				com.ibm.mq.jmqi.JmqiException ex4 = (com.ibm.mq.jmqi.JmqiException)ex;
				num = (com.ibm.msg.client.wmq.common.@internal.Reason.isConnectionBroken(ex4.getReason()) ? 1 : 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "isConnectionBroken(Exception)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		/// <summary>
		/// Builds a new callback descriptor that names this object as the callback and phobj as the
		/// callback area, with callback type 1. consumer reads that area back from cbc to find the
		/// registered consumer in hObjCache.
		/// </summary>
		[LineNumberTable(new byte[] {160, 181, 103, 144, 108, 103, 172, 103, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual com.ibm.mq.jmqi.MQCBD computeCBD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "computeCBD()");
			}
			com.ibm.mq.jmqi.MQCBD mQCBD = this.env.newMQCBD();
			mQCBD.setCallbackFunction(this);
			mQCBD.setCallbackArea(this.phobj);
			mQCBD.setCallbackType(1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "computeCBD()", mQCBD);
			}
			return mQCBD;
		}

		/// <summary>
		/// Registers the asynchronous callback. With a cached object handle, this consumer is
		/// attached in hObjCache first, and MQCB runs only when the count becomes 1; later sharers
		/// are reached through the forwarding in consumer. MQCB uses operation 256, descriptor
		/// options with 8192 and 4 added, a reset MQMD and computeGMO(0). addAsyncConsumer runs
		/// only after checkJmqiCallSuccess passes.
		/// </summary>
		[LineNumberTable(new byte[] {163, 38, 103, 176, 117, 108, 236, 77, 194, 104, 114, 181, 102, 103, 168, 106, 134, 168, 134, 201, 147, 109, 191, 8, 191, 25, 100, 203, 107, 176, 117, 103, 176})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		protected internal virtual void registerMessageListener()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "registerMessageListener()");
			}
			this.env.getFlightRecorder().entry("WMQAsyncConsumerShadow.registerMessageListener");
			com.ibm.mq.jmqi.handles.Pint pint = this.env.newPint();
			com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint();
			bool flag = true;
			if (this.hObjCached)
			{
				this.hObjCache.attachMessageListenerToQueue(this.phobj, this);
				flag = (this.hObjCache.countMessageListenersForQueue(this.phobj) == 1);
			}
			if (flag)
			{
				com.ibm.mq.jmqi.MQCBD mQCBD = computeCBD();
				int Options = mQCBD.getOptions();
				Options = (Options | 8192 | 4);
				mQCBD.setOptions(Options);
				resetMQMD();
				com.ibm.mq.jmqi.MQGMO mQGMO = computeGMO(0);
				lock (this.helper.getHconnLock())
				{
					// The async service is suspended around MQCB under the connection-handle lock.
					// It is resumed only if suspendAsyncService reports that it had been running.
					bool flag2 = this.helper.suspendAsyncService();
					this.mq.MQCB(this.hconn, 256, mQCBD, this.hobj, this.mqmd, mQGMO, pint2, pint);
					if (flag2)
					{
						this.helper.resumeAsyncService();
					}
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0020", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint, this.env, "XN004001", this.helper.getConnection(), this.hconn);
					this.helper.addAsyncConsumer();
				}
			}
			this.env.getFlightRecorder().exit("WMQAsyncConsumerShadow.registerMessageListener");
			if (!Trace.isOn)
				return;
			Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "registerMessageListener()");
		}

		/// <summary>
		/// Reverses registerMessageListener. With a cached handle, the count is taken before
		/// detaching, so MQCB operation 512 runs only for the last sharer. For example, with two
		/// sharers the first sees 2 and just detaches, and the second sees 1 and removes the
		/// callback. The async service is suspended and resumed the same way as in registration,
		/// and removeAsyncConsumer follows a successful check.
		/// </summary>
		[LineNumberTable(new byte[] {162, 180, 103, 208, 108, 236, 70, 194, 104, 181, 166, 114, 173, 136, 159, 23, 100, 203, 223, 25, 107, 207, 104, 179, 103, 176})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		protected internal virtual void deregisterMessageListener()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "deregisterMessageListener()");
			}
			com.ibm.mq.jmqi.handles.Pint pint = this.env.newPint();
			com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint();
			bool flag = true;
			if (this.hObjCached)
			{
				flag = (this.hObjCache.countMessageListenersForQueue(this.phobj) == 1);
			}
			if (flag)
			{
				lock (this.helper.getHconnLock())
				{
					bool flag2 = this.helper.suspendAsyncService();
					com.ibm.mq.jmqi.MQCBD mQCBD = computeCBD();
					this.mq.MQCB(this.hconn, 512, mQCBD, this.hobj, this.env.newMQMD(), this.env.newMQGMO(), pint2, pint);
					if (flag2)
					{
						this.helper.resumeAsyncService();
					}
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0021", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint, this.env, "XN004002", this.helper.getConnection(), this.hconn);
					this.helper.removeAsyncConsumer();
				}
			}
			if (this.hObjCached)
			{
				this.hObjCache.detachMessageListenerFromQueue(phobj, this);
			}
			if (!Trace.isOn)
				return;
			Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "deregisterMessageListener()");
		}

		/// <summary>
		/// Delegates with a null lock, so no caller lock is released or retaken during a
		/// delayed-close wait.
		/// </summary>
		[LineNumberTable(new byte[] {159, 112, 162, 103, 191, 0, 104, 103, 178})]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void closeInternal(bool isSelector)
		{
			int num = isSelector ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			this.closeInternal(null, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "closeInternal(boolean)");
			}
		}

		/// <summary>
		/// Callback entry called with the call type in cbc. For a cached handle, the callback area
		/// (the phobj set in computeCBD) finds the consumer registered for that handle. If that
		/// consumer is another object, the whole callback is forwarded to it. If none is found, an
		/// ffst is recorded and processing continues here. Call type 6 carries message data in the
		/// buffer; 7 leads to a separate getMsg using the message token; 5 is a control event.
		/// Other call types do nothing.
		/// </summary>
		[LineNumberTable(new byte[] {160, 207, 103, byte.MaxValue, 13, 84, 107, 104, 114, 99, 100, 109, 103, 177, 225, 69, 102, 109, 113, 242, 74, 168, 135, 104, 198, 169, 101, 103, 236, 72, 191, 0, 157, 163, byte.MaxValue, 3, 90, 229, 40, 98, 103, 243, 72, byte.MaxValue, 13, 77, 229, 53, 98, 103, 179, 103, 111, 111, 120, 115, 243, 71, 109, 141, 252, 70, 191, 3, 162, byte.MaxValue, 6, 89, 229, 43, 98, 103, 243, 69, byte.MaxValue, 13, 77, 229, 53, 98, 103, 179, 103, 111, 111, 120, 111, 243, 73, 100, 137, 165, 103, 195, 169, 105, 237, 74, byte.MaxValue, 7, 88, 229, 42, 98, 103, 243, 70, byte.MaxValue, 13, 77, 229, 53, 98, 103, 179, 103, 111, 111, 120, 114, 243, 72, 109, 241, 70, 137, 165, 167, 116, 244, 69, 120, 142, 167, 107, 127, 61, 101, 248, 70, 103, 120, 121, 147, 194, byte.MaxValue, 42, 75, 226, 57, 98, 103, 243, 71, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void consumer(com.ibm.mq.jmqi.handles.Hconn _hconn, com.ibm.mq.jmqi.MQMD mqmd, com.ibm.mq.jmqi.MQGMO getmsgopts, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.MQCBC cbc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", new object[]
				{
					_hconn,
					mqmd,
					getmsgopts,
					buffer,
					cbc
				});
			}
			if (this.hObjCached)
			{
				object callbackArea = cbc.getCallbackArea();
				com.ibm.mq.jmqi.MQConsumer messageListenersForQueue = this.hObjCache.getMessageListenersForQueue((com.ibm.mq.jmqi.handles.Phobj)callbackArea);
				if (messageListenersForQueue != null)
				{
					if (messageListenersForQueue != this)
					{
						messageListenersForQueue.consumer(_hconn, mqmd, getmsgopts, buffer, cbc);
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 1);
						}
						return;
					}
				}
				else
				{
					java.util.HashMap hashMap = new java.util.HashMap();
					hashMap.put("hint", callbackArea);
					hashMap.put("callback", "null");
					Trace.ffst(this, "consumer()", "XN00M007", hashMap, null);
				}
			}
			int callType = cbc.getCallType();
			if (callType == 6)
			{
				if (this.receiveMarshal == null)
				{
					// receiveMarshal is created on the first message that arrives with data.
					this.initializeReceiveMarshal();
				}
				int dataLength = cbc.getDataLength();
				// An empty message is only traced; it is still imported with its length of 0 or
				// less.
				if (dataLength <= 0 && Trace.isOn)
				{
					Trace.traceData(this, "getMsgAsync (empty message)", null);
				}
				if (!WMQAsyncConsumerShadow.assertionsDisabled && !(this.helper is WMQSession))
				{
					throw new java.lang.AssertionError();
				}
				this.receiveMarshal.importMQMDMesageBuffer(this.helper, this.destination, mqmd, buffer, 0, dataLength);
				com.ibm.msg.client.provider.ProviderMessage providerMessage = null;
				try
				{
					// If export fails, providerMessage stays null and the exception listener is
					// driven with broken = false. poisonous then sends the raw MQMD and buffer to
					// the poison handler.
					providerMessage = this.receiveMarshal.exportProviderMessage(false);
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jmsException, 1);
					}
					try
					{
						((WMQConnection)this.helper.getConnection()).driveExceptionListener(jmsException, false);
					}
					catch (javax.jms.JMSException jmsException2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jmsException2, 2);
						}
						java.util.HashMap hashMap2 = new java.util.HashMap();
						hashMap2.put("exception1", jmsException);
						hashMap2.put("exception2", jmsException2);
						hashMap2.put("destination", this.destination.getName());
						hashMap2.put("marshal", this.receiveMarshal);
						Trace.ffst(this, "consume(Hconn,MQMD,MQGMO,ByteNuffer,MQCBC)", "XN004003", hashMap2, null);
					}
				}
				java.nio.ByteBuffer[] bufferHolder = new java.nio.ByteBuffer[]
				{
					buffer
				};
				bool flag = this.poisonous(mqmd, providerMessage, bufferHolder);
				// GET is reported only for a message that will be delivered and whose options lack
				// bit 4. It is then skipped when delivery mode is 1 and option 4096 is set. For
				// example, delivery mode 2 with options 0 is reported, while delivery mode 1 with
				// options 4096 is not.
				if (providerMessage != null && !flag && (getmsgopts.getOptions() & 4) != 4)
				{
					try
					{
						if (providerMessage.getJMSDeliveryMode().intValue() != 1 || (getmsgopts.getOptions() & 4096) != 4096)
						{
							this.helper.operationPerformed(WMQConsumerOwner.Operation.GET, true);
						}
					}
					catch (javax.jms.JMSException jMSException4)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jMSException4, 3);
						}
						try
						{
							((WMQConnection)this.helper.getConnection()).driveExceptionListener(jMSException4, false);
						}
						catch (javax.jms.JMSException jmsException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jmsException, 4);
							}
							java.util.HashMap hashMap2 = new java.util.HashMap();
							hashMap2.put("exception1", jMSException4);
							hashMap2.put("exception2", jmsException);
							hashMap2.put("destination", this.destination.getName());
							hashMap2.put("syncpoint", providerMessage);
							Trace.ffst(this, "consume(Hconn,MQMD,MQGMO,ByteNuffer,MQCBC)", "XN00M005", hashMap2, null);
						}
					}
				}
				// Only messages that poisonous did not deal with reach the listener.
				if (!flag)
				{
					this.honourNoLocal(mqmd, providerMessage);
				}
			}
			else if (callType == 7)
			{
				com.ibm.msg.client.provider.ProviderMessage providerMessage2 = null;
				try
				{
					// Builds a fresh options object with match option 32 and the callback's
					// message token, so getMsg fetches that message, with the callback's data
					// length as its size. On failure, providerMessage2 stays null and is still
					// passed to honourNoLocal.
					com.ibm.mq.jmqi.MQGMO mQGMO = this.computeGMO(0);
					mQGMO.setMatchOptions(32);
					mQGMO.setMsgToken(getmsgopts.getMsgToken());
					providerMessage2 = this.getMsg(mQGMO, cbc.getDataLength(), true);
				}
				catch (javax.jms.JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", ex, 5);
					}
					try
					{
						((WMQConnection)this.helper.getConnection()).driveExceptionListener(ex, false);
					}
					catch (javax.jms.JMSException jMSException5)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jMSException5, 6);
						}
						java.util.HashMap hashMap2 = new java.util.HashMap();
						hashMap2.put("exception1", ex);
						hashMap2.put("exception2", jMSException5);
						hashMap2.put("destination", this.destination.getName());
						hashMap2.put("msg type", "persistent");
						Trace.ffst(this, "consume(Hconn,MQMD,MQGMO,ByteNuffer,MQCBC)", "XN00M002", hashMap2, null);
					}
				}
				// For queues, GET is reported here whether or not getMsg succeeded.
				if (this.destination.isQueue())
				{
					this.helper.operationPerformed(WMQConsumerOwner.Operation.GET, true);
				}
				this.honourNoLocal(mqmd, providerMessage2);
			}
			else if (callType == 5)
			{
				try
				{
					com.ibm.mq.jmqi.handles.Pint pint = this.env.newPint(cbc.getReason());
					com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint(cbc.getCompCode());
					// Completion code 2 with reason 2518 ends a delayed close: the flag is set and
					// notify runs under delayedCloseLock, waking closeInternal. Code 2 with reason
					// 2517 is only recorded by ffst.
					if (pint2.x == 2 && pint.x == 2518)
					{
						lock (this.delayedCloseLock)
						{
							this.delayedCloseFinished = true;
							java.lang.Object.instancehelper_notify(this.delayedCloseLock);
						}
					}
					else if (pint2.x == 2 && pint.x == 2517)
					{
						java.util.HashMap hashMap3 = new java.util.HashMap();
						hashMap3.put("destination", this.destination.getName());
						hashMap3.put("reason", java.lang.Integer.valueOf(pint.x));
						Trace.ffst(this, "consumer()", "XN00M003", hashMap3, null);
					}
					else
					{
						// Any other control outcome goes through checkJmqiCallSuccess. The
						// JMSException it may raise is caught below and only traced, so it never
						// reaches the caller of the callback.
						WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ2002", this.destination.getName(), "XMSC_DESTINATION_NAME", pint2, pint, this.env, "XN004004", this.helper.getConnection(), _hconn);
					}
				}
				catch (javax.jms.JMSException jMSException2)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", jMSException2, 7);
					}
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 2);
		}

		/// <summary>
		/// Adds nothing beyond the base initialisation.
		/// </summary>
		[LineNumberTable(new byte[] {162, 238, 103, 176, 134, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		internal override void initialize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "initialize()");
			}
			base.initialize();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "initialize()");
			}
		}

		/// <summary>
		/// This consumer delivers only through the listener, so a synchronous receive always
		/// returns null, whatever waitInterval is.
		/// </summary>
		[LineNumberTable(new byte[] {162, 252, 103, 191, 0, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		internal override ProviderMessage receiveInternal(long waitInterval)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "receiveInternal(long)", new object[1]{ java.lang.Long.valueOf(waitInterval) });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQAsyncConsumerShadow", "receiveInternal(long)", null);
			}
			return null;
		}
	}
}
