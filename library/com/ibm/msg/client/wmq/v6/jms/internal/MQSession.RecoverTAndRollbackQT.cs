/*
 * Implements recover, rollback and browser/consumer creation for a JMS session bound to a queue
 * manager connection held in qm. recoverT serves non-transacted sessions, and rollbackQ and
 * rollbackT serve transacted ones. Each of the three rejects the wrong session mode and a null qm,
 * then takes the object from getTransactionLock, calls qm.backout and clears the commit-required
 * flag. Each turns a queue manager MQException into a coded JMSException with the cause linked.
 * The two public create methods forward to narrower overloads and then attach the caller's
 * property context to the new object.
 */
using IKVM.Attributes;
using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.compat.@base.@internal;
using com.ibm.msg.client.wmq.compat.jms.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using java.lang;
using java.util;
using javax.jms;
using javax.transaction.xa;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQSession : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSAcknowledgePoint
	{
		/// <summary>
		/// Backs out the unacknowledged work of a non-transacted session. It is the only method
		/// here that checks the connection first and that toggles setPlayNice around the lock wait.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			177, 80, 103, 208, 104, 102, 103, 104, 103, 178,
			167, 104, 107, 103, 178, 231, 73, 167, 174, 231,
			69, 141, 235, 70, 252, 80, byte.MaxValue, 52, 50, 98,
			103, 243, 69, 108, 105, 103, 179, byte.MaxValue, 28, 70,
			103, 223, 38, byte.MaxValue, 89, 79, 233, 52, 98, 103,
			179, 108, 105, 103, 179, 246, 77, 226, 54, 97,
			103, 178, 103, 178, 135, 103, 144
		})]
		private void recoverT()
		{
			// Every trace call sits behind Trace.isOn, so with tracing off the method does only
			// the checks, the locking and the backout.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()");
			}
			try
			{
				// A transacted session must roll back instead, so this path throws
				// IllegalStateException coded MQJMS1024. It is thrown inside the outer try, so the
				// catch of JMSException below traces it again and rethrows the same object.
				if (transacted)
				{
					string message = "MQJMS1024";
					string text = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(message);
					global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(text, message);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", ex, 1);
					}
					throw ex;
				}
				// With no queue manager object there is nothing to back out, so the method fails
				// with MQJMS2004 before taking any lock.
				if (qm == null)
				{
					global::javax.jms.JMSException ex2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", ex2, 2);
					}
					throw ex2;
				}
				try
				{
					// setPlayNice is true only while this thread waits for the transaction lock.
					// It is set back to false as soon as Monitor.Enter returns.
					setPlayNice(true);
					object obj = getTransactionLock();
					// Enter is called before the try, so the finally that calls Exit runs only
					// once the lock is held.
					Monitor.Enter(obj);
					try
					{
						setPlayNice(false);
						// If the connection has dropped, the backout is skipped and the
						// commit-required flag is left as it was. The method then returns
						// normally, and only a trace line records the case.
						if (qm.isConnected())
						{
							try
							{
								// The flag is cleared only after backout returns. If backout
								// throws, the flag keeps its value and the finally still releases
								// the lock.
								qm.backout();
								setCommitRequired(false);
							}
							catch (global::java.lang.NullPointerException value)
							{
								// A NullPointerException from backout becomes MQJMS1021 with the
								// original linked. That JMSException is not caught by the
								// MQException handler below, so it goes straight to the outer
								// catch.
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", value, 1);
								}
								global::javax.jms.JMSException ex3 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1021");
								ex3.setLinkedException(value);
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", ex3, 3);
								}
								throw ex3;
							}
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "qm not connected - race condition?", null);
							}
						}
					}
					finally
					{
						// Runs on every path out of the locked region, including both exception
						// paths, so the lock is never left held.
						Monitor.Exit(obj);
					}
				}
				catch (global::com.ibm.mq.MQException value2)
				{
					// MQException from backout or from isConnected maps to the same MQJMS1021 code
					// as the NullPointerException case. Callers therefore see one code for both
					// kinds of failure and can tell them apart only through the linked exception.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", value2, 2);
					}
					global::javax.jms.JMSException ex6 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1021");
					ex6.setLinkedException(value2);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", ex6, 4);
					}
					throw ex6;
				}
			}
			catch (global::javax.jms.JMSException value3)
			{
				// Collects every JMSException raised above, whether from a guard or from mapping.
				// It adds catch and throwing trace records and rethrows the instance unchanged, so
				// callers see the original code.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", value3, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()", value3, 5);
				}
				throw value3;
			}
			// The exit record is written only on a normal return, because every failure path
			// leaves through the throw above.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverT()");
			}
		}

		/// <summary>
		/// Backs out the work of a transacted session. It is the mirror of recoverT's guard: a
		/// non-transacted session gets IllegalStateException MQJMS1019. Unlike recoverT, it neither
		/// checks the connection nor calls setPlayNice.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			179, 82, 103, 176, 168, 102, 103, 136, 103, 178,
			167, 104, 107, 103, 178, 231, 70, 110, 107, 103,
			byte.MaxValue, 89, 78, 233, 52, 98, 103, 179, 108, 105,
			103, 179, 246, 77, 226, 54, 97, 103, 178, 103, 178,
			135, 103, 144
		})]
		private void rollbackQ()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()");
			}
			try
			{
				// Session mode is checked before qm, so a non-transacted session with a null qm
				// reports MQJMS1019 rather than MQJMS2004.
				if (!transacted)
				{
					string message = "MQJMS1019";
					string text = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(message);
					global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(text, message);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", ex, 1);
					}
					throw ex;
				}
				if (qm == null)
				{
					global::javax.jms.JMSException ex2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", ex2, 2);
					}
					throw ex2;
				}
				try
				{
					// The lock serialises this backout with any other holder of
					// getTransactionLock, so a backout and a clearing of the commit flag cannot
					// interleave with another transaction step.
					object obj = getTransactionLock();
					Monitor.Enter(obj);
					try
					{
						// backout is called whether or not the connection is up. A failure
						// surfaces as MQException, which is mapped to MQJMS1023 below.
						qm.backout();
						// Clearing the flag here records that there is nothing left to commit. It
						// is skipped when backout throws, so the pending state survives a failed
						// rollback.
						setCommitRequired(false);
					}
					finally
					{
						Monitor.Exit(obj);
					}
				}
				catch (global::com.ibm.mq.MQException value2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", value2, 1);
					}
					global::javax.jms.JMSException ex4 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1023");
					ex4.setLinkedException(value2);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", ex4, 3);
					}
					throw ex4;
				}
			}
			catch (global::javax.jms.JMSException value3)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", value3, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()", value3, 4);
				}
				throw value3;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackQ()");
			}
		}

		/// <summary>
		/// Same contract as rollbackQ: it needs a transacted session and a non-null qm, and it maps
		/// MQException to MQJMS1023. It additionally clears responseOnCommit after a successful
		/// backout.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			179, 161, 103, 176, 104, 102, 103, 104, 103, 178,
			167, 104, 107, 103, 178, 231, 70, 110, 235, 70,
			199, 105, 135, byte.MaxValue, 89, 78, 233, 52, 98, 103,
			179, 108, 105, 103, 179, 246, 78, 226, 54, 97,
			103, 178, 103, 178, 135, 103, 144
		})]
		private void rollbackT()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()");
			}
			try
			{
				if (!transacted)
				{
					string message = "MQJMS1019";
					string text = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(message);
					global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(text, message);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", ex, 1);
					}
					throw ex;
				}
				if (qm == null)
				{
					global::javax.jms.JMSException ex2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", ex2, 2);
					}
					throw ex2;
				}
				try
				{
					object obj = getTransactionLock();
					Monitor.Enter(obj);
					try
					{
						// The order is backout, then the commit flag, then responseOnCommit. If
						// backout throws, neither field is touched.
						qm.backout();
						setCommitRequired(false);
						// After this block responseOnCommit is false whichever value it had. The
						// test only avoids writing a field that is already false.
						if (responseOnCommit)
						{
							responseOnCommit = false;
						}
					}
					finally
					{
						Monitor.Exit(obj);
					}
				}
				catch (global::com.ibm.mq.MQException value3)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", value3, 1);
					}
					global::javax.jms.JMSException ex4 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1023");
					ex4.setLinkedException(value3);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", ex4, 3);
					}
					throw ex4;
				}
			}
			catch (global::javax.jms.JMSException value4)
			{
				// As in the other two methods, guard exceptions and mapped exceptions alike pass
				// through here once more for tracing and are rethrown as they are.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", value4, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()", value4, 4);
				}
				throw value4;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollbackT()");
			}
		}

		/// <summary>
		/// Adapts the provider interface to the overload that takes a WMQDestination. The cast
		/// fails for any destination of another type, before a browser is made.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 70, 103, 223, 3, 110, 103, 103, 177
		})]
		public virtual global::com.ibm.msg.client.provider.ProviderQueueBrowser createBrowser(global::com.ibm.msg.client.provider.ProviderDestination destination, string selector, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(ProviderDestination,String,JmsPropertyContext)", new object[] { destination, selector, propertyContext });
			}
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueBrowser mQQueueBrowser = createBrowser((global::com.ibm.msg.client.wmq.common.@internal.WMQDestination)destination, selector);
			// The property context is applied after the browser exists, so the overload builds it
			// without that context. Passing null simply sets null.
			mQQueueBrowser.setPropertyContext(propertyContext);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(ProviderDestination,String,JmsPropertyContext)", mQQueueBrowser);
			}
			return mQQueueBrowser;
		}

		/// <summary>
		/// Adapts the provider interface to the three-argument overload, then attaches the property
		/// context to the consumer it returns.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 59, 162, 103, 223, 13, 106, 104, 103, 177
		})]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageConsumer createConsumer(global::com.ibm.msg.client.provider.ProviderDestination destination, string selector, bool nolocal, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			// The flag makes a round trip through an int. For nolocal true, value is 1, and value
			// != 0 gives back true for both the trace and the overload call.
			int value = nolocal ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", new object[] { destination, selector, global::java.lang.Boolean.valueOf(value != 0), propertyContext });
			}
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageConsumer mQMessageConsumer = createConsumer(destination, selector, value != 0);
			// As with the browser, the context is set only after construction, on the same object
			// that is returned to the caller.
			mQMessageConsumer.setPropertyContext(propertyContext);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", mQMessageConsumer);
			}
			return mQMessageConsumer;
		}
	}
}
