/*
 * Lets a session wait until it leaves its stopped state, with a time limit, and then turns the
 * resulting state into a remaining time or an exception. It also registers async consumers with a
 * helper that is created on first use, and removes senders and publishers through one shared
 * removal path. Queue services and the services manager are fetched from the owning connection.
 * For publish responses, it records the put time, the correlation id and a reset publish count for
 * later flushing.
 */
using System;

using com.ibm.msg.client.provider;
using javax.jms;
using com.ibm.mq;
using com.ibm.msg.client.wmq.admin.@internal;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.qos;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{

    public partial class MQSession
    {
        #region Methods

        /**
		 * @param timeout	amount of time in ms to wait.
		 */
        protected internal virtual long waitForStart(long timeout)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"waitForStart(long)",
					new object[]{timeout}
				);
			// The deadline is fixed once, so repeated waits share one budget: with timeout 5000 at
			// time 1000, endTime is 6000 however many times the wait wakes.
			var firstTime = java.lang.System.currentTimeMillis();
			var endTime = firstTime + timeout;
			var waitTime = firstTime;

			try {
				// State is checked again inside the lock, so a start that happens between this
				// test and taking the lock does not cost a full wait.
				while (state == STATE_STOPPED && waitTime < endTime) {
					lock (stateChangeSem) {
						try {
							if (state == STATE_STOPPED)
								System.Threading.Monitor.Wait(stateChangeSem, (int)(endTime - waitTime));
						}
						catch (System.Threading.ThreadInterruptedException e) {
							// An interrupt is only traced and then swallowed, so the loop keeps
							// waiting until the state changes or the deadline passes.
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
									"waitForStart(long)",
									e, 1);
						}
						// Refreshing the clock after each wake makes the next Wait use only what
						// is left: waking at 4500 with endTime 6000 leaves 1500 ms.
						waitTime = java.lang.System.currentTimeMillis();
					}
				}

				waitTime = java.lang.System.currentTimeMillis();
				// The clock is read again here, so the remaining time returned reflects any delay
				// after the loop ended.
				switch (state) {
					case 0:
						// we must have timed out
						return 0;
					// The remaining time is clamped at zero: with endTime 6000 and now 6200 the
					// result is 0, and with now 4500 it is 1500.
					case 1: {
						// how long is left? (in ms)
						long timeToWait = Math.Max(0, endTime - waitTime);

						if (Trace.isOn)
							Trace.exit(this,
								"com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
								"waitForStart(long)",
								timeToWait);
						return timeToWait;
					}
					// A closed session ends the wait with SessionClosedException rather than a
					// time value.
					case 2: {
						string msg = ConfigEnvironment.getErrorMessage("MQJMS1024"); // you can't do that if you're closed.
						var e = new com.ibm.mq.jms.SessionClosedException(msg);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
								"waitForStart(long)",
								e, 1);
						throw e;
					}
					// Any other state value is logged as an FFST record with its comment text and
					// then reported to the caller as a JMSException.
					default: {
						// we don't know about this state
						String inserts = ConfigEnvironment.getMessage("MQJMS1006", "state", java.lang.String.valueOf(state));
						var tempHashMap = new java.util.HashMap();
						tempHashMap.put("Message", "MQJMS1016");
						tempHashMap.put("Comment", inserts);
						Trace.ffst(this, "waitForStart(long)",
							PROBE_04, tempHashMap, typeof(javax.jms.JMSException));
						var e = ConfigEnvironment.newException("MQJMS1016",
							new System.Text.StringBuilder().Append("unknown value of state ").Append(state).ToString());
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
								"waitForStart(long)", 
								e, 2);
						throw e;
					}
				} // switch
			}
			catch (JMSException e) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"waitForStart(long)",
						e, 2);
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"waitForStart(long)",
						e, 3);
				}
				// The bare rethrow keeps the original exception and its stack; this catch only
				// adds trace records.
				throw;
			}
		}
        protected internal virtual void addAsync(MQMessageConsumer consumer)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"addAsync(MQMessageConsumer)",
					new object[]{consumer});

			// The helper is built once, on the first async consumer, and every later consumer is
			// added to the same instance.
			if (asyncHelper == null)
			{
				if (Trace.isOn)
					Trace.traceData(this, "creating asyncHelper Thread", null);
				asyncHelper = new SessionAsyncHelper(connection, this);
			}

			asyncHelper.addReceiver(consumer);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"addAsync(MQMessageConsumer)");
		}

        protected internal virtual bool getSyncpointAllGets()
		{
			// The connection's flag is passed through an int and back unchanged, so the session
			// reports whatever the connection reports.
			var res = connection.getSyncpointAllGets() ? 1 : 0;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"getSyncpointAllGets()",
					"getter",
					res != 0);
			return (res != 0);
		}
        protected internal virtual void removeProducer(com.ibm.msg.client.provider.ProviderMessageProducer producer)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removeProducer(ProviderMessageProducer)",
					new object[]{producer});
			messageProducers.removeElement(producer);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removeProducer(ProviderMessageProducer)");
		}
        protected internal virtual void removeSender(MQMessageProducer sender)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removeSender(MQMessageProducer)",
					new object[]{sender});
			// Senders and publishers share removeProducer, so both are taken out of the same
			// messageProducers collection.
			removeProducer(sender);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removeSender(MQMessageProducer)");
		}
        protected internal virtual void removePublisher(MQMessageProducer pub)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removePublisher(MQMessageProducer)",
					new object[]{pub});
			removeProducer(pub);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"removePublisher(MQMessageProducer)");
		}

        protected internal virtual void addQueueServices()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"addQueueServices()");

			try
			{
				// If the helper class isn't already created, create it now.
				if ((mqServices == null) || (!mqServices.queueSet))
				{
					// A new services object is requested when none exists or the current one has
					// queueSet false, using this session's queue manager, transaction mode and
					// acknowledge mode.
					mqServices = connection.getMQQueueServices(qm, transacted, acknowledgeMode);
				}
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"addQueueServices()",
						e);
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"addQueueServices()",
						e);
				}
				throw;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"addQueueServices()");
		}

        protected internal virtual JMSServicesMgr getServicesMgr()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"getServicesMgr()");

			// With no connection, null is returned instead of an exception, so callers must handle
			// a null manager.
			if (connection == null)
			{
				if (Trace.isOn)
					Trace.traceData(this, "Null ProviderConnection Value", null);

				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"getServicesMgr()", null, 1);
				return (null);
			}
			else
			{
				// Get the services manager object from the ProviderConnection
				var servicesMgr = connection.getServicesMgr();
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"getServicesMgr()", servicesMgr, 2);
				return (servicesMgr);
			}
		}
        protected internal virtual bool getOptimisticPublication()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"getOptimisticPublication()",
					"getter", optimisticPublication);
			return optimisticPublication;
		}
        protected internal virtual void responseRequested(long putTime, byte[] correlId)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"responseRequested(long,byte [ ])",
					new object[]{putTime, correlId});

			// Without a transaction, the publish time is stored with responsePending set. In a transaction,
			// only responseOnCommit is set, and responsePutTime is left unchanged.
			if (!transacted)
			{// if there's no transaction then we
				// want to flush the async-session consumers
				responsePending = true;
				// The put time is stored only outside a transaction; inside one, the earlier
				// responsePutTime stays as it was.
				responsePutTime = putTime;
			}
			// we want to commit later
			else
			{
				responseOnCommit = true; // we'll want to flush
				// the async-session consumers on commit
			}

			// Copy the MsgId and zero any unused bytes in the byte array
			Buffer.BlockCopy(correlId, 0, responseCorrelId, 0, correlId.Length);
			// The copy fills the start of responseCorrelId and this loop zeroes the rest: a
			// 20-byte id in a 24-byte buffer leaves bytes 20 to 23 as 0. An id longer than the
			// buffer makes Buffer.BlockCopy throw ArgumentException before this point.
			for (var i = correlId.Length; i < responseCorrelId.Length; i++)
			{
				responseCorrelId[i] = 0;
			}

			if (Trace.isOn)
				Trace.traceData(this, "setting responseCorrelId to ", responseCorrelId);
			// The publish count restarts at zero each time a response is requested.
			publishCount = 0;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"responseRequested(long,byte [ ])");
		}
        protected internal virtual int getConnectionBrokerVersion()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"getConnectionBrokerVersion()");
			try
			{
				// The broker version comes straight from the connection; only the JMSException
				// path below changes what the caller sees.
				int brokerVersion = connection.getBrkVersion();
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"getConnectionBrokerVersion()", brokerVersion);
				return (brokerVersion);
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
						"getConnectionBrokerVersion()", e);
			}
			// After a JMSException is traced, the caller receives a RuntimeException carrying only
			// the text MQJMS1016, without the original exception attached.
			var e1 = new java.lang.RuntimeException("MQJMS1016");

			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession",
					"getConnectionBrokerVersion()", e1);
			throw e1;

		}
        #endregion Methods
    }
}
