/*
 * Tracks which subscription names are open in the process, using one static Hashtable that every
 * instance shares. The constructor creates the table on the first construction. getSubscription
 * records a name with its session and rejects a name that is already present. removeSubscription
 * drops a name and rejects one that is absent, which frees the name for a later getSubscription.
 * Trace calls wrap each method when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Keeps one table of open subscriptions, keyed by full name and shared by all instances. Its
	/// rule is that a name is open at most once and can only be removed while open.
	/// </summary>
	public class MQBrokerSubscriptionList : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQBrokerSubscriptionList.java";
		
		/// <summary>
		/// Maps each full subscription name to the MQSession that opened it. It is assigned only in
		/// the constructor, and both methods are instance methods, so it is already set whenever
		/// they run.
		/// </summary>
		private static java.util.Hashtable openSubscriptions;
		
		/// <summary>
		/// Class name used as the source in traceData calls; the static constructor assigns it.
		/// </summary>
		private static string CLSNAME;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQBrokerSubscriptionList()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "<init>()");
			}
			// The table is static, so it is created under the class lock. This makes sure two
			// instances built at the same time share a single table.
			lock (ikvm.@internal.ClassLiteral<MQBrokerSubscriptionList>.Value)
			{
				// Only the first construction creates the table. Later instances reuse it with all
				// its existing entries.
				if (openSubscriptions == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "creating new Hashtable", null);
					}
					openSubscriptions = new java.util.Hashtable();
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "<init>()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual bool getSubscription(string fullName, com.ibm.msg.client.wmq.v6.jms.@internal.MQSession mqs) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "getSubscription(String,MQSession)", new object[] { fullName, mqs });
			}
			try
			{
				// The check and the insert run under one class lock, so two callers cannot both
				// see the name as absent and both add it.
				lock (ikvm.@internal.ClassLiteral<MQBrokerSubscriptionList>.Value)
				{
				if (openSubscriptions.containsKey(fullName))
				{
					// The error is built from message key MQJMS3023 through
					// ConfigEnvironment.newException.
					javax.jms.JMSException jmsex = ConfigEnvironment.newException("MQJMS3023");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "subscription " + fullName + " already in use", null);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "getSubscription(String,MQSession)", jmsex, 1);
					}
					throw ikvm.runtime.Util.mapException(jmsex);
				}
				// java.util.Hashtable rejects null keys and values, so a null mqs throws here and
				// goes to the catch below. A null fullName already throws at containsKey.
				openSubscriptions.put(fullName, mqs);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "getSubscription(String,MQSession)", java.lang.Boolean.valueOf(true));
				}
				return true;
			}
			catch (java.lang.Exception exception)
			{
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "getSubscription(String,MQSession)", exception);
					}
					// Anything caught here is cast to JMSException. Any other exception type fails
					// at this cast instead of being rethrown as itself.
					var jmsex = (javax.jms.JMSException)exception;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "getSubscription(String,MQSession)", jmsex, 2);
					}
					throw ikvm.runtime.Util.mapException(jmsex);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual bool removeSubscription(string fullName) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "removeSubscription(String)", new object[] { fullName });
			}
			if (openSubscriptions.containsKey(fullName))
			{
				openSubscriptions.remove(fullName);
			}
			else
			{
				// Unlike getSubscription, this passes the key MQJMS3051 straight to the
				// JMSException constructor instead of going through
				// ConfigEnvironment.newException.
				javax.jms.JMSException jmsex = new javax.jms.JMSException("MQJMS3051");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "removeSubscription(String)", jmsex);
				}
				// Reached when the name is not open. For example, a second removeSubscription("A")
				// after the first one succeeded lands here.
				throw ikvm.runtime.Util.mapException(jmsex);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "removeSubscription(String)", java.lang.Boolean.valueOf(true));
			}
			return true;
		}
		
		/// <summary>
		/// Runs once, before the class is first used, so the SCCS id is traced at most once per
		/// load.
		/// </summary>
		static MQBrokerSubscriptionList()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionList", "static", "SCCS id", sccsid);
			}
			// CLSNAME is set after the trace line above. Code that runs before this point sees it
			// as null.
			CLSNAME = "MQBrokerSubscriptionList";
		}
	}
}
