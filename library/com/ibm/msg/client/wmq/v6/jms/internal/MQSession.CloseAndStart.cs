/*
 * Closes a session and moves it between lifecycle states, with two small setup helpers. close
 * acknowledges pending messages, marks the session closed, wakes threads waiting on stateChangeSem
 * and detaches from its connection. It then stops the async helper and backs out uncommitted work
 * where no distributed transaction owns it. Last, it closes child objects under the transaction
 * lock and disconnects the queue manager unless the session is XA. start turns a stopped session
 * into a started one and wakes the same waiters; setDistTransactionMode picks which of close's
 * backout and disconnect branches run.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.compat.@base.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQSession : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, JMSAcknowledgePoint
	{
		/// <summary>
		/// Runs under the instance lock, so two close calls, or close and another synchronized
		/// member, cannot interleave; closingFromConnection only reaches closeAllChildren.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  close(bool closingFromConnection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", 
					new object[] { java.lang.Boolean.valueOf(closingFromConnection) });
			}
			
			try
			{
				// The closeT step runs before the state check, so it also runs when the state
				// turns out to be invalid and close then throws.
				if (getServicesMgr() != null && getServicesMgr().pubSubSet)
					closeT();
				if (state == STATE_STARTED || state == STATE_STOPPED)
				{
					// An acknowledgement is sent only for acknowledge modes 1 and 3; any failure
					// is traced and swallowed so the rest of close still runs.
					if (getAcknowledgeMode() == 1 || getAcknowledgeMode() == 3)
					{
						try
						{
							this._acknowledge(true);
						}
						catch (System.Exception ex)
						{
							java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
							// A throwable that cannot be mapped to a java.lang.Exception is
							// rethrown as it is; mapped ones are only traced.
							if (e == null)
							{
								throw ;
							}
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 1);
							if (Trace.isOn)
								Trace.traceData(this, "_acknowledge() from close() failed : Not throwing Exception", null);
						}
					}
					
					// The state is set before notifyAll, so woken waiters already see
					// STATE_CLOSED; the notify must run while holding the stateChangeSem monitor.
					this.state = STATE_CLOSED;
					lock (stateChangeSem)
					{
						java.lang.Object.instancehelper_notifyAll(stateChangeSem);
					}
					
					if (connection != null)
						connection.removeSession(this);
				}
				else if (state != STATE_CLOSED)
				{
					// Any state other than started, stopped or closed is rejected; an already
					// closed session passes through and repeats the cleanup below for whatever is
					// still non-null.
					javax.jms.JMSException e = ConfigEnvironment.newException("MQJMS1005", System.Convert.ToString(state), "STATE_CLOSED");
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 1);
					throw e;
				}
				
				// Clearing the helper after shutdown stops a repeated close from shutting it down
				// twice.
				if (asyncHelper != null)
				{
					asyncHelper.shutdown();	
					asyncHelper = null;	
				}
				if (qm != null)
				{
					// Backout happens only with no distributed transaction, or in RRS mode when no
					// RRS transaction is active; otherwise the work is left alone and only traced.
					if (distTransactionMode == DIST_TRAN_NONE || (distTransactionMode == DIST_TRAN_RRS && !Utils.isRRSTransactionInProgress()))
					{
						try
						{
							if (Trace.isOn)
								Trace.traceData(this, "backing out queueManager", null);
							qm.backout();
						}
						catch (com.ibm.mq.MQException e)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 2);
							if (Trace.isOn)
								Trace.traceData(this, "backout failed.", null);
							// Reason codes in the first group are traced and ignored. Codes in the
							// second group become an MQJMS1032 exception linked to the original,
							// which ends close before children are closed or the queue manager
							// disconnected. Any other code writes an FFST record and close carries
							// on.
							switch (e.reasonCode)
							{
								case 2009: 
								case 2012: 
								case com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR: 
								case com.ibm.mq.constants.CMQC.MQRC_HOBJ_ERROR: 
								case 2101: 
								case 2123: 
								case 2130: 
								case 2157: 
								case 2162: 
									if (Trace.isOn)
										Trace.data(this, "Exception backing out queueManager (ignoring)", e);
									break;
									
								case 2071: 
								case 2102: 
								case 2124: 
								case com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR: 
								case 2219: 
									javax.jms.JMSException e2 = ConfigEnvironment.newException("MQJMS1032", e.getMessage());
									e2.setLinkedException(e);
									if (Trace.isOn)
										Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e2, 2);
									throw e2;
									
								default: 
									java.util.HashMap properties = new java.util.HashMap();
									properties.put("Exception", e);
									properties.put("RC", java.lang.Integer.valueOf(e.reasonCode));
									properties.put("Message", "MQJMS1016");
									Trace.ffst(this, "close()", PROBE_02, properties, ClassLiteral<javax.jms.JMSException>.Value);
									break;
							}
						}
					}
					else if (Trace.isOn)
					{
						if (distTransactionMode == DIST_TRAN_XA)
							Trace.traceData(this, "not calling qm.backout since we are under XA", null);
						else
							Trace.traceData(this, "not calling qm.backout since an RRS global transaction is in progress", null);
					}
				}

				// Children are closed while holding the transaction lock, so this cannot overlap
				// other code that takes the same lock.
				lock(getTransactionLock())
				{
					closeAllChildren(closingFromConnection);
				}
										
				if (qm != null)
				{
					// An XA session keeps its queue manager connected and qm is not cleared.
					if (distTransactionMode == DIST_TRAN_XA)
					{
						if (Trace.isOn)
							Trace.traceData(this, "qm.disc postponed because this session is XA aware", null);
					}
					else
					{
						try
						{
							if (Trace.isOn)
								Trace.traceData(this, "disconnecting queueManager", null);
							qm.disconnect();
						}
						catch (System.Exception ex)
						{
							java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
							if (e == null)
							{
								throw ;
							}
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 3);
							// A disconnect failure is wrapped in MQJMS2003 with the cause linked,
							// so callers only see a JMSException.
							javax.jms.JMSException e2 = ConfigEnvironment.newException("MQJMS2003");
							e2.setLinkedException(e);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e2, 3);
							throw e2;
						}
						finally
						{
							if (Trace.isOn)
								Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)");
							// Runs even when disconnect throws, so a later close will not try to
							// disconnect the same queue manager again.
							qm = null;
						}
					}
				}
			}
			catch (javax.jms.JMSException e)
			{
				// Only JMSException is caught here; it is traced and rethrown unchanged.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 4);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)", e, 4);
				throw ;
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "close(boolean)");
			}
		}
		
		/// <summary>
		/// The connection builds the services from this session's transacted flag and acknowledge
		/// mode; pubsubInit is set only if that call returns, so a failure leaves it as it was.
		/// </summary>
		protected internal virtual void  addPubSubServices()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addPubSubServices()");
			}
			
			try
			{
				this.mqServices = this.connection.getMQPubSubServices(this.transacted, this.acknowledgeMode, this);
				this.pubsubInit = true;
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addPubSubServices()", e);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addPubSubServices()", e);
				throw ;
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addPubSubServices()");
			}
		}
		
		/// <summary>
		/// The value is stored without checks; close compares it against DIST_TRAN_NONE,
		/// DIST_TRAN_RRS and DIST_TRAN_XA, so any other value skips backout but still disconnects.
		/// </summary>
		protected internal virtual void  setDistTransactionMode(int newMode)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "setDistTransactionMode(int)", "setter", java.lang.Integer.valueOf(newMode));
			}
			this.distTransactionMode = newMode;
		}
		
		/// <summary>
		/// A closed session throws SessionClosedException, a started one is left as it is, and a
		/// stopped one becomes started and wakes threads waiting on stateChangeSem. Any other state
		/// throws MQJMS1005. Unlike close, this method takes no instance lock.
		/// </summary>
		public virtual void  start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()");
			}
			
			try
			{
				if (state == STATE_CLOSED)
				{
					com.ibm.mq.jms.SessionClosedException e = new com.ibm.mq.jms.SessionClosedException(ConfigEnvironment.getErrorMessage("MQJMS1024"));
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()", e, 1);
					throw e;
				}
				if (state != STATE_STARTED)
				{
					if (state == STATE_STOPPED)
					{
						state = STATE_STARTED;
						lock (this.stateChangeSem)
						{
							java.lang.Object.instancehelper_notifyAll(this.stateChangeSem);
						}
					}
					else
					{
						javax.jms.JMSException e = ConfigEnvironment.newException("MQJMS1005", System.Convert.ToString(state), "STATE_STARTED");
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()", e, 2);
						throw e;
					}
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()", e);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()", e, 3);
				throw ;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "start()");
			}
		}
	}
}
