/*
 * Builds a session name as a byte array by putting a short-lived, non-persistent message on
 * SYSTEM.JMS.REPORT.QUEUE and keeping the message ID left on that message by the put. It then
 * tries to get the message back. A get that finds no message is accepted. The queue is closed in a
 * finally block whatever happens. MQ failures become JMS exceptions that link the original MQ
 * exception, and the static constructor traces the class's SCCS id.
 */
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscriptionEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		internal byte[] createSessionName(com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", new object[] { session });
			}
			// The queue manager comes from the session passed in, so the name is produced on that
			// session's own connection.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqQueueManager = session.getQM();
			// Starts as null so the finally block can tell whether accessQueue succeeded and the
			// queue needs closing.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue destinationQueue = null;
			byte[] retval;
			try
			{
				destinationQueue = mqQueueManager.accessQueue("SYSTEM.JMS.REPORT.QUEUE", 8210);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage msg = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
				com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
				// Adds 8192 to the put options only when the connection's fail-if-quiesce setting
				// equals exactly 1; any other value leaves that bit unset.
				if (connection.getFailIfQuiesce() == 1)
				{
					pmo.options |= 8192;
				}
				pmo.options |= 128;
				try
				{
					// An IOException while writing the body is only traced and swallowed, so the
					// put still goes ahead.
					msg.writeString("sessGen");
				}
				catch (java.io.IOException ioex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", ioex, 1);
					}
				}
				// The message is given expiry 1 and persistence 0.
				msg.expiry = 1;
				msg.persistence = 0;
				destinationQueue.put(msg, pmo);
				// Read after the put so it holds whatever ID the put left in msg; this ID is the
				// value returned.
				retval = msg.messageId;
				try
				{
					// Reuses msg for the get. MQRC_NO_MSG_AVAILABLE is tolerated, so an empty
					// queue does not fail the call, while any other reason code is rethrown.
					destinationQueue.get(msg);
				}
				catch (com.ibm.mq.MQException getex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", getex, 2);
					}
					if (getex.reasonCode != com.ibm.mq.MQException.MQRC_NO_MSG_AVAILABLE)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", getex, 1);
						}
						throw ikvm.runtime.Util.mapException(getex);
					}
				}
			}
			catch (com.ibm.mq.MQException myex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", myex, 3);
				}
				javax.jms.JMSException jmsex1;
				// Reason code 2085 gives MQJMS3014 naming SYSTEM.JMS.PS.STATUS.QUEUE. Every other
				// MQ reason code gives the generic MQJMS3005.
				if (myex.reasonCode == 2085)
				{
					jmsex1 = ConfigEnvironment.newException("MQJMS3014", "SYSTEM.JMS.PS.STATUS.QUEUE");
				}
				else
				{
					jmsex1 = ConfigEnvironment.newException("MQJMS3005", myex);
				}
				// Keeps the MQ exception and its reason code reachable from the JMS exception the
				// caller sees.
				jmsex1.setLinkedException(myex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", jmsex1, 2);
				}
				throw ikvm.runtime.Util.mapException(jmsex1);
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)");
				}
				if (destinationQueue != null)
				{
					try
					{
						// A failing close is only traced, so it cannot replace the returned name
						// or an exception already in flight.
						destinationQueue.close();
					}
					catch (com.ibm.mq.MQException myex)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", myex, 4);
						}
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createSessionName(MQSession)", retval);
			}
			return retval;
		}
		
		/// <summary>
		/// Runs once per type and only traces the SCCS id when tracing is on.
		/// </summary>
		static MQBrokerSubscriptionEngine()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "static", "SCCS id", sccsid);
			}
		}
	}
}
