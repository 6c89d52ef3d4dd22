/*
 * Session-side state handling for the WMQ 6 JMS session: stopping, several state and configuration
 * queries, consumer removal, acknowledgement by commit, and the commit-required flag. stop moves a
 * started session to stopped, then waits for any holder of transactionLock and for the async
 * helper to pause, so it does not return while either is still active. _acknowledgeInternal
 * commits the queue manager's unit of work and, in acknowledge mode 2, clears commitRequired
 * through setCommitRequired. commitRequired is read and written only under commitLock, which
 * setCommitRequired and getCommitRequired share. Every method wraps its work in Trace entry, exit
 * and throwing calls that do something only when Trace.isOn.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using System;
	using System.Threading;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;
	using JmsReadablePropertyContext = com.ibm.msg.client.jms.JmsReadablePropertyContext;
	using ProviderMessageConsumer = com.ibm.msg.client.provider.ProviderMessageConsumer;
	using ProviderMessageListener = com.ibm.msg.client.provider.ProviderMessageListener;
	using ProviderSession = com.ibm.msg.client.provider.ProviderSession;
	using WMQPropertyContext = com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext;
	using MQQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager;
	using MQException = com.ibm.mq.MQException;
	using IllegalStateException = javax.jms.IllegalStateException;
	using JMSException = javax.jms.JMSException;
	using Boolean = java.lang.Boolean;
	using Integer = java.lang.Integer;
	using StringBuilder = java.lang.StringBuilder;
	using Throwable = java.lang.Throwable;
	using Serializable = java.io.Serializable;
	using Map = java.util.Map;
	using Vector = java.util.Vector;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;

	/// <summary>
	/// Implementation of the MQSession class
	/// 
	/// This class implements the JMSAcknowledgePoint interface to map from
	/// the JMS 1.1 concept of a "Session" to the WMQ 6 JMSAcknowledgePoint concept.
	/// </summary>
	public partial class MQSession : WMQPropertyContext, ProviderSession, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, JMSAcknowledgePoint
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 180, 100, 103, 176, 105, 107, 103, 103, 178, 135, 137, 199, 159, 73, 104, 107, 154, 136, 130, 124, 103, 179, 250, 75, 226, 56, 98, 103, 146, 103, 147, 136, 103, 144 })]
		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()");
			}

			try
			{
				// A closed session cannot be stopped, so this throws SessionClosedException built
				// from message MQJMS1024.
				if (state == STATE_CLOSED)
				{
					string @string = ConfigEnvironment.getErrorMessage("MQJMS1024");
					com.ibm.mq.jms.SessionClosedException ex = new com.ibm.mq.jms.SessionClosedException(@string);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()", ex, 1);
					}
					throw ex;
				}
				if (state == STATE_STARTED)
				{
					// The state is changed before the waits below, so it already reads as stopped
					// while stop is still waiting.
					state = STATE_STOPPED;
					// The empty body is intended: taking and releasing transactionLock blocks
					// until any thread holding it lets it go, so stop cannot return during such a
					// section.
					lock (transactionLock)
					{
					}
					if (asyncHelper != null)
					{
						// Without an async helper there is nothing to wait for; with one, stop
						// blocks until the helper reports it has paused.
						asyncHelper.waitForPaused();
					}
				}
				else
				{
					// Stopping an already stopped session does nothing; any other state throws
					// MQJMS1005, which carries the current state number and the expected state
					// name.
					if (state != STATE_STOPPED)
					{
						JMSException ex = ConfigEnvironment.newException("MQJMS1005", Integer.toString(state), "STATE_STOPPED");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (JMSException ex)
			{
				// Traces the exception and rethrows it unchanged, including any JMSException from
				// waitForPaused, so callers see the original exception.
				JMSException jMSEx = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()", jMSEx);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()", jMSEx, 3);
				}
				throw jMSEx;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "stop()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 174, 221, 103, 191, 1 })]
		protected internal bool getPersistenceFromMD()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getPersistenceFromMD()", "getter", Boolean.valueOf(persistenceFromMD));
			}
			// Returns the stored flag as is, with no check of session state.
			return persistenceFromMD;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 174, 18, 103, 223, 12 })]
		protected internal int getAcknowledgeMode()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getAcknowledgeMode()", "getter", Integer.valueOf(transacted ? 0 : acknowledgeMode));
			}

			// A transacted session reports 0 whatever acknowledgeMode holds, for example
			// acknowledgeMode 1 with transacted true gives 0; otherwise the stored mode is
			// returned.
			return transacted ? 0 : acknowledgeMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 174, 160, 103, 187 })]
		protected internal string getDLQName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getDLQName()", "getter", deadLetterQueue);
			}
			return deadLetterQueue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 175, 121, 103, 176, 104, 108, 103, 183, 226, 69, 103, 140, 103, 183 })]
		protected internal virtual bool getSparseSubscriptions()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getSparseSubscriptions()");
			}
			// The answer comes from the owning connection; with no connection the session reports
			// false instead of failing.
			if (connection != null)
			{
				bool ret = connection.getSparseSubscriptions();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getSparseSubscriptions()", Boolean.valueOf(ret), 1);
				}
				return ret;
			}

			if (Trace.isOn)
			{
				Trace.traceData(this, "getSparseSubscriptions, connection null.", null);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getSparseSubscriptions()", Boolean.valueOf(false), 2);
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 175, 188, 103, 176, 188, 103, 188, 172, 116, 103, 183, 196, 103, 159, 7, 107, 103, 178, 183, 97, 103, 177, 103, 127, 2, 104, 100, 191, 3, 103, 178 })]
		protected internal virtual bool getTransacted()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()");
			}

			try
			{
				// Modes 0 and 1 report only the transacted flag.
				switch (distTransactionMode)
				{

					case 0:
					case 1:
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()", Boolean.valueOf(transacted), 1);
						}
						return transacted;
					}
					case 2:
					{
						// In mode 2 the session also counts as transacted when an RRS transaction
						// is in progress, so transacted false with an RRS transaction active gives
						// true.
						bool ret = transacted || Utils.isRRSTransactionInProgress();
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()", Boolean.valueOf(ret), 2);
						}
						return ret;
					}
					default:
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Bad distributed transactional mode " + distTransactionMode, null);
						}

						// Any other distTransactionMode value is rejected with MQJMS1016 rather
						// than treated as non-transacted.
						JMSException jEx = ConfigEnvironment.newException("MQJMS1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()", jEx, 1);
						}
						throw jEx;
					}

				}
			}
			catch (JMSException ex)
			{
				// Besides the usual trace, the linked exception is logged when present, then the
				// same exception is rethrown.
				JMSException jMSEx = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()", jMSEx);
				}

				if (Trace.isOn)
				{
					Trace.traceData(this, "throwing " + jMSEx, null);

					Exception linkedEx = jMSEx.getLinkedException();
					if (linkedEx != null)
					{
						Trace.traceData(this, "linked excpetion: " + linkedEx, null);
					}
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransacted()", jMSEx, 2);
				}
				throw jMSEx;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 154, 112, 162, 103, 187, 135 })]
		protected internal virtual void setPlayNice(bool x)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "setPlayNice(boolean)", "setter", Boolean.valueOf(x));
			}

			playNice = x;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 178, 138, 103, 186, 109, 103, 178 })]
		protected internal virtual void removeConsumer(ProviderMessageConsumer consumer)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "removeConsumer(ProviderMessageConsumer)", new object[] {consumer});
			}
			// Vector.removeElement drops the first matching element and is a no-op if the consumer
			// is not in the list.
			messageConsumers.removeElement(consumer);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "removeConsumer(ProviderMessageConsumer)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 178, 117, 103, 186, 136, 172, 103, 178 })]
		protected internal virtual void removeAsync(MQMessageConsumer consumer)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "removeAsync(MQMessageConsumer)", new object[] {consumer});
			}
			// With no async helper there is nothing to deregister from, so the call quietly does
			// nothing.
			if (asyncHelper != null)
			{
				asyncHelper.removeReceiver(consumer);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "removeAsync(MQMessageConsumer)");
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 183, 103, 240, 69, 232, 69, 102, 103, 136, 103, 178, 135, 104, 107, 103, 178, 231, 73, 130, 255, 12, 74, 255, 24, 57, 98, 103, 211, 159, 12, 100, 107, 130, 139, 233, 69, 247, 80, 255, 3, 52, 98, 103, 179, 108, 105, 103, 179, 246, 77, 226, 54, 97, 103, 178, 103, 178, 135, 103, 176 })]
		protected internal virtual void _acknowledgeInternal()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()");
			}
			try
			{
				// Acknowledging is illegal in a transacted session, so this throws
				// IllegalStateException with id MQJMS1020.
				if (transacted)
				{
					string mJmsId = "MQJMS1020";
					string m = ConfigEnvironment.getErrorMessage(mJmsId);
					IllegalStateException xEx = new IllegalStateException(m, mJmsId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", xEx, 1);
					}
					throw xEx;
				}
				// No queue manager means nothing to commit against, so this throws MQJMS2004.
				if (qm == null)
				{
					JMSException e = ConfigEnvironment.newException("MQJMS2004");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", e, 2);
					}
					throw e;
				}
				try
				{
					bool useAsyncPut;
					try
					{
						// Async commit is chosen only when outcomeNotification is off and the
						// queue manager reports spiSupportsInherited.
						useAsyncPut = !outcomeNotification && qm.spiSupportsInherited();
					}
					catch (MQException x)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", x, 1);
						}
						// A failure while probing for that support is not fatal; it falls back to
						// a synchronous commit.
						useAsyncPut = false;
					}
					if (useAsyncPut)
					{
						qm.asyncCommit();
					}
					else
					{
						qm.commit();
					}
					// commitRequired is cleared only in acknowledge mode 2 and only after a commit
					// that did not throw, so a failed commit leaves the flag as it was.
					if (acknowledgeMode == 2)
					{
						setCommitRequired(false);
					}
				}
				catch (MQException mqEx)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", mqEx, 2);
					}
					// Any MQException from either commit call becomes MQJMS2009 with the original
					// linked, so the queue manager reason stays available.
					JMSException eOut = ConfigEnvironment.newException("MQJMS2009");
					eOut.setLinkedException(mqEx);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", eOut, 3);
					}
					throw eOut;
				}
			}
			catch (JMSException ex)
			{
				// This outer handler also catches the exceptions thrown above (MQJMS1020,
				// MQJMS2004, MQJMS2009) and rethrows each unchanged after tracing.
				JMSException eOut = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", eOut, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()", eOut, 4);
				}
				throw eOut;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "_acknowledgeInternal()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 181, 60, 103, 208, 104, 98, 130, 140, 103, 182 })]
		protected internal virtual bool usingAsyncMode()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "usingAsyncMode()");
			}
			bool ret;
			// Async mode means a helper exists and it has at least one receiver; a helper with no
			// receivers gives false.
			if (asyncHelper == null)
			{
				ret = false;
			}
			else
			{
				ret = asyncHelper.hasReceivers();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "usingAsyncMode()", Boolean.valueOf(ret));
			}
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 176, 25, 103, 176, 109, 103, 182 })]
		protected internal bool hasMessageListener()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "hasMessageListener()");
			}
			// Only checks whether a session-level listener is set; consumer-level listeners are
			// not considered.
			bool ret = messageListener != null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "hasMessageListener()", Boolean.valueOf(ret));
			}
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 154, 118, 162, 103, 219, 109, 103, 111 })]
		protected internal virtual void setCommitRequired(bool newVal)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "setCommitRequired(boolean)", "setter", Boolean.valueOf(newVal));
			}
			// Monitor.Enter with Exit in finally is the same as a lock block on commitLock, the
			// same object getCommitRequired uses, so a write cannot interleave with a read.
			object _lock = commitLock;
			Monitor.Enter(_lock);
			try
			{
				commitRequired = newVal;
			}
			finally
			{
				Monitor.Exit(_lock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 174, 44, 109, 103, 191, 1, 108 })]
		protected internal bool getCommitRequired()
		{
			// The flag is copied into a local while commitLock is held, and that copy is returned
			// after the lock is released.
			object _lock = commitLock;
			Monitor.Enter(_lock);
			bool required;
			try
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getCommitRequired()", "getter", Boolean.valueOf(commitRequired));
				}
				required = commitRequired;
			}
			finally
			{
				Monitor.Exit(_lock);
			}

			return required;
		}
	}


}
