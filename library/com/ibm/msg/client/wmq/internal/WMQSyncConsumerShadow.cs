/*
 * Implements a synchronous consumer shadow on top of WMQConsumerShadow. receiveInternal turns the
 * caller's timeout into a wait interval and loops over getMsg. When a get fails with reason 2107,
 * the loop resumes the remaining wait, and when nolocal is set it drops messages from this
 * connection. setRunning(false) calls jmqiNotify on the consumer's handle with that same reason
 * value 2107. receive(byte[], int) fetches one message by token without waiting, and closeInternal
 * releases the subscription and object handles. Both receive paths report qualifying gets to the
 * shared WMQSession through operationPerformed.
 */
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.@internal
{
	public class WMQSyncConsumerShadow : WMQConsumerShadow
	{
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQSyncConsumerShadow.java";
		
		/// <summary>
		/// Kept with its concrete WMQSession type so that receive paths can read the connection's
		/// handle and call operationPerformed after a get.
		/// </summary>
		private WMQSession session;

		internal WMQSyncConsumerShadow(com.ibm.msg.client.jms.JmsPropertyContext jmsProps, WMQSession session, com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string selector, bool nolocal, string subscriptionName) : base(jmsProps, session, destination, selector, nolocal, subscriptionName)
		{
			// The same session is also passed to the base constructor; this field only keeps the
			// typed reference.
			this.session = session;
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void aeu()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{
			86, 103, 144, 102, 103, 146
		})]
		internal override void initialize()
		{
			// Adds only entry and exit tracing around the base initialization.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "initialize()");
			base.initialize();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "initialize()");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{
			104, 103, 223, 0, 108, 140, 98, 162, 115, 103, 
			115, 147, 103, 179, 168, 103, 99, 100, 99, 227, 
			70, 100, 100, 162, 164, 113, 102, 99, 194, 106, 
			201, 106, 107, 131, 204, 156, 99, 99, 141, 171, 
			99, 162, 103, 240, 69, 103, 162, 255, 1, 103, 
			229, 29, 98, 103, 242, 69, 149, 131, 100, 103, 
			178, 162, 141, 103, 178, 162, 103, 179, 232, 70, 
			175, 107, 103, 178, 194, 206, 191, 2, 162, 209, 
			103, 178
		})]
		internal override ProviderMessage receiveInternal(long timeout)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", new object[]{java.lang.Long.valueOf(timeout)});
			}
			// getMsg fills these holders, and the catch block reads them to choose between
			// resuming, returning null and rethrowing.
			Pint compCode = env.newPint();
			Pint reason = env.newPint();
			ProviderMessage message = null;
			MQGMO gmo = null;

			// A timeout of -1 skips the range check. It then takes the non-forever path: on the
			// first pass the wait is max(-1, 0) = 0, so the get does not block.
			if (timeout != -1)
			{
				// The wait is later cast to int for computeGMO, so any value above Int32.MaxValue,
				// or any negative value other than -1, is rejected with JMSWMQ1067.
				if (timeout > 2147483647L || timeout < 0)
				{
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_INSERT_TIMEOUT", java.lang.Long.valueOf(timeout));
					javax.jms.JMSException exception = (javax.jms.JMSException)NLSServices.createException("JMSWMQ1067", inserts);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", exception, 1);
					}
					throw exception;
				}
			}
			// Zero means block with no limit; waitInterval is then -1 on every pass.
			bool waitForever = timeout == 0;
			long endTime = 0L;
			bool resumeWait = false;
			bool timedOut = false;
			do
			{
				long waitInterval;
				if (waitForever)
				{
					waitInterval = -1;
				}
				else if (resumeWait)
				{
					// After an interrupted get, only the time left until endTime is waited. For
					// example, with timeout 5000 interrupted after 3000 ms, the next wait is 2000.
					// Once no time is left, the wait is 0 and timedOut is set, so a further 2107
					// interruption ends the call with null.
					waitInterval = java.lang.Math.max(endTime - java.lang.System.currentTimeMillis(), 0L);
					if (waitInterval == 0L)
					{
						timedOut = true;
					}
				}
				else
				{
					waitInterval = java.lang.Math.max(timeout, 0L);
					// endTime is fixed only on the first pass, so resumed waits never extend the
					// caller's overall deadline.
					endTime = java.lang.System.currentTimeMillis() + timeout;
				}
				try
				{
					gmo = computeGMO((int)waitInterval);
					if (nolocal)
					{
						// Discards every message whose JMS_IBM_ConnectionID equals this
						// connection's id and gets again with the same options. When getMsg
						// returns null, the property stays null, Equals fails and the null is
						// accepted, which leaves the inner loop.
						bool accepted = false;
						do
						{
							message = getMsg(gmo, -1, true, compCode, reason);
							string connectionId = ((WMQConnection)session.getConnection()).getHconn().getConnectionIdAsString();
							string messageConnectionId = null;
							if (message != null)
							{
								messageConnectionId = message.getStringProperty("JMS_IBM_ConnectionID");
							}
							if (!connectionId.Equals(messageConnectionId))
							{
								accepted = true;
							}
							else if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.ApiSyncConsumerShadow", "noLocal, Message disgarded as ConnectionID matched our ConnectioID");
							}
						}
						while (!accepted);

					}
					else
						message = getMsg(gmo, -1, true, compCode, reason);
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", jmsException);
					}
					// Reason 2107 with a non-OK completion code is treated as an interruption
					// rather than an error. The outer loop retries only while isRunning() is true,
					// and it waits only for the remaining time.
					if (reason.x == 2107 && compCode.x != CMQC.MQCC_OK)
					{
						resumeWait = true;
						if (timedOut)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", null, 1);
							}
							return null;
						}
					}
					else
					{
						// No message within the wait returns null to the caller instead of raising
						// the JMSException. Any other failure is rethrown.
						if (reason.x == CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", null, 2);
							}
							return null;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", jmsException, 2);
						}
						throw;
					}
				}
			}
			while (message == null && isRunning());
			
			
			// Reached when the loop ended because the consumer stopped running before a message
			// arrived.
			if (!isRunning() && message == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", null, 3);
				}
				return null;
			}
			// The session is told about a GET unless option bit 4 is set in the options used. It
			// is also skipped when the message has delivery mode 1 and option bit 4096 is set.
			if (message != null && (gmo.getOptions() & 4) != 4)
			{
				if (!(message.getJMSDeliveryMode().intValue() == 1 && (gmo.getOptions() & 4096) == 4096))
				{
					session.operationPerformed(com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner.Operation.GET, true);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receiveInternal(long)", message, 4);
			}
			return message;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{
			160, 209, 103, 218, 103, 178
		})]
		internal override void setMessageListener(ProviderMessageListener listener)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "setMessageListener(ProviderMessageListener)", new object[]{listener});
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "setMessageListener(ProviderMessageListener)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{
			160, 231, 103, 191, 4, 162, 168, 104, 103, 167, 
			103, 101, 231, 74, 170, 206, 191, 2, 162, 209, 
			103, 177
		})]
		internal virtual ProviderMessage receive(byte[] msgToken, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receive(byte [ ],int)", new object[]{msgToken, java.lang.Integer.valueOf(length)});
			}
			// A wait of 0 means this fetch never blocks. The token then selects the exact message
			// through match option 32, and it needs GMO version 3.
			MQGMO gmo = computeGMO(0);
			gmo.setMatchOptions(32);
			gmo.setMsgToken(msgToken);
			gmo.setVersion(3);
			int options = gmo.getOptions();
			// ANDing with -2 clears only the lowest bit of the options computeGMO produced. For
			// example, 0x2005 becomes 0x2004.
			options &= -2;
			gmo.setOptions(options);
			// Uses the three-argument getMsg with the caller's length, without the completion and
			// reason holders used in receiveInternal.
			ProviderMessage message = getMsg(gmo, length, false);
			// Applies the same rule as receiveInternal for reporting a GET to the session.
			if (message != null && (gmo.getOptions() & 4) != 4)
			{
				if (!(message.getJMSDeliveryMode().intValue() == 1 && (gmo.getOptions() & 4096) == 4096))
				{
					session.operationPerformed(com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner.Operation.GET, true);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "receive(byte [ ],int)", message);
			}
			return message;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{
			159, 43, 98, 103, 255, 0, 69, 102, 108, 140, 
			173, 186, 255, 25, 69, 186, 103, 178
		})]
		internal override void closeInternal(bool closeHandles)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "closeInternal(boolean)", new object[]{java.lang.Boolean.valueOf(closeHandles)});
			}
			// With closeHandles false nothing is closed; only tracing runs.
			if (closeHandles)
			{
				Pint compCode = env.newPint();
				Pint reason = env.newPint();
				// For a topic, the subscription handle is closed first and its result is checked,
				// which can raise JMSWMQ0025. The object handle is closed after it.
				if (destination.isTopic())
				{
					mq.MQCLOSE(hconn, phsub, 0, compCode, reason);
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0025", destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN004009", helper.getConnection(), hconn);
				}
				mq.MQCLOSE(hconn, phobj, 0, compCode, reason);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "closeInternal(boolean)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			159, 34, 162, 103, 191, 0, 167, 134, 145, 108, 
			182, 112, 103, 108, 140, 103, 179, 161, 114, 104, 
			103, 139, 109, 109, 221, 125, 152, 103, 115, 121, 
			121, 115, 119, 162, 103, 114, 121, 121, 242, 69, 
			103, 179
		})]
		internal override void setRunning(bool running)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "setRunning(boolean)", new object[]{java.lang.Boolean.valueOf(running)});
			}
			// The base state is updated before any notify, so a loop woken by the notify already
			// sees the new running value.
			base.setRunning(running);
			if (!running)
			{
				LpiNotifyDetails notifyDetails = ((JmqiSystemEnvironment)env).newLpiNotifyDetails();
				Hconn helperHconn = helper.getHconn();
				Hconn connectionHconn = ((WMQConnection)helper.getConnection()).getHconn();
				// If either handle is unusable, no notify is sent and the method returns after
				// tracing both handles.
				if (helperHconn == CMQC.jmqi_MQHC_UNUSABLE_HCONN || connectionHconn == CMQC.jmqi_MQHC_UNUSABLE_HCONN)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "helper.hconn", helperHconn);
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "helper.connection.hconn", connectionHconn);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "setRunning(boolean)", 1);
					}
					return;
				}
				// The notify carries the helper connection's id, version 1 and reason 2107.
				// receiveInternal checks for this same reason value when a get fails.
				byte[] connectionId = helper.getHconn().getConnectionId();
				notifyDetails.setConnectionId(connectionId);
				notifyDetails.setVersion(1);
				notifyDetails.setReason(2107);
				Pint reason = env.newPint();
				Pint compCode = env.newPint();
				((JmqiSP)mq).jmqiNotify(connectionHconn, hconn, 1, notifyDetails, compCode, reason);
				// The failure path runs only when the returned reason differs from 2107 and the
				// completion code is not OK. Reasons that Reason.isImpossibleReason flags produce
				// an FFST with the raw values. All other such results are logged as JMSWMQ2019
				// without throwing.
				if (reason.x != 2107 && compCode.x != CMQC.MQCC_OK)
				{
					java.util.HashMap inserts;
					if (com.ibm.msg.client.wmq.common.@internal.Reason.isImpossibleReason(reason.x, compCode.x))
					{
						inserts = new java.util.HashMap();
						inserts.put("running", java.lang.Boolean.valueOf(running));
						inserts.put("reason", java.lang.Integer.valueOf(reason.x));
						inserts.put("compcode", java.lang.Integer.valueOf(compCode.x));
						inserts.put("hconn", hconn);
						com.ibm.msg.client.commonservices.trace.Trace.ffst("WMQSyncConsumerShadow", "setRunning(boolean)", "XN00T001", inserts, null);
					}
					else
					{
						inserts = new java.util.HashMap();
						inserts.put("XMSC_INSERT_METHOD", "spiNotify");
						inserts.put("XMSC_INSERT_COMP_CODE", java.lang.Integer.valueOf(compCode.x));
						inserts.put("XMSC_INSERT_REASON", java.lang.Integer.valueOf(reason.x));
						com.ibm.msg.client.commonservices.Log.Log.log(this, "setRunning(boolean)", "JMSWMQ2019", inserts);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "setRunning(boolean)", 2);
			}
		}
		
		[LineNumberTable(new byte[]{
			159, 127, 69, 103, 187
		})]
		static WMQSyncConsumerShadow()
		{
			// Calls WMQConsumerShadow.acj() before writing sccsid1 to trace when tracing is on.
			WMQConsumerShadow.acj();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.internal.WMQSyncConsumerShadow", "static", "SCCS id", sccsid1);
			}
		}
	}
}
