/*
 * Routes JMS session operations to one of two service objects: a point-to-point queue service and
 * a publish/subscribe service. Each service is installed by its own setter, which also raises a
 * flag. Each operation checks the matching flag (queueSet or pubSubSet) and either delegates to
 * the installed service or, for most operations, builds a PublishSubscribeSetupException from a
 * configured message, stores it in sme and throws it. closePS and initialisePubSub do nothing when
 * pub/sub is absent, and checkForResponse, getSparseSubscriptions and getResponseQueue return
 * false or null. Nothing in this class sets the flags back to false after construction, so a
 * setter must run before the matching operations are used.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.common.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;
using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public class JMSServicesMgr : Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. (c) Copyright Example Corp. 2008, 2010 All Rights Reserved.";

		/// <summary>
		/// Identifier string that the static constructor writes to trace once, when the type is
		/// initialised and tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSServicesMgr.java";

		/// <summary>
		/// Holds the most recent setup exception built on a missing-service path. Every guarded
		/// method overwrites it just before throwing it, so it is instance state shared by all
		/// calls and reflects only the latest failure.
		/// </summary>
		private PublishSubscribeSetupException sme;
		/// <summary>
		/// Point-to-point service used by the queue operations. It stays null until
		/// setQueueServices runs and is read only when queueSet is true.
		/// </summary>
		private MQQueueServices queueServices;
		/// <summary>
		/// Publish/subscribe service used by the broker and command operations. It stays null until
		/// setPubSubServices runs and is read only when pubSubSet is true.
		/// </summary>
		private MQPubSubServices pubSubServices;
		/// <summary>
		/// Becomes true in setPubSubServices whatever argument is passed, including null. The
		/// pub/sub operations test this flag, not whether pubSubServices is null.
		/// </summary>
		internal bool pubSubSet;
		/// <summary>
		/// Becomes true in setQueueServices whatever argument is passed. Every queue-side
		/// operation, including consume and redirectMessage, tests only this flag before using
		/// queueServices.
		/// </summary>
		internal bool queueSet;

		/// <summary>
		/// Starts with neither service installed. Until a setter runs, every guarded operation
		/// throws the setup exception, and the unguarded ones return false or null or do nothing.
		/// </summary>
		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JMSServicesMgr() : base()
		{
			queueServices = null;
			pubSubServices = null;
			pubSubSet = false;
			queueSet = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "<init>()");
			}
		}

		/// <summary>
		/// Installs the point-to-point service and marks it present. Calling it again simply
		/// replaces the earlier service, and the flag stays true.
		/// </summary>
		[LineNumberTable(35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setQueueServices(MQQueueServices qs)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "setQueueServices(MQQueueServices)", "setter", qs);
			}
			queueServices = qs;
			queueSet = true;
		}

		/// <summary>
		/// Installs the publish/subscribe service and marks it present. A repeat call replaces the
		/// previous service without any other cleanup here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(44)]
		protected internal virtual void setPubSubServices(MQPubSubServices pss)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "setPubSubServices(MQPubSubServices)", "setter", pss);
			}
			pubSubServices = pss;
			pubSubSet = true;
		}

		/// <summary>
		/// Reports only whether setPubSubServices has ever been called on this instance, not
		/// whether the installed service is usable.
		/// </summary>
		[LineNumberTable(53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isPubSub()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "isPubSub()", "getter", Boolean.valueOf(pubSubSet));
			}
			return pubSubSet;
		}

		/// <summary>
		/// Reports only whether setQueueServices has ever been called on this instance. Queue
		/// operations rely on the same flag.
		/// </summary>
		[LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isPTP()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "isPTP()", "getter", Boolean.valueOf(queueSet));
			}
			return queueSet;
		}

		/// <summary>
		/// Asks the pub/sub service to close its resources for the given session. When no pub/sub
		/// service is installed, it returns quietly instead of throwing, unlike most operations in
		/// this class.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			77, 103, 246, 69,
			104, 253, 85, 226,
			54, 97, 103, 177,
			103, 177, 135, 103,
			176
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void closePS(MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "closePS(MQSession)", new object[]
				{
					mqs
				});
			}
			try
			{
				if (pubSubSet)
				{
					pubSubServices.closePubSub(mqs);
				}
			}
			catch (JMSException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "closePS(MQSession)", exception);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "closePS(MQSession)", exception);
				}
				throw exception;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "closePS(MQSession)");
			}
		}

		/// <summary>
		/// Asks the queue service to turn an MQException raised while opening a queue into a
		/// JMSException, and returns it rather than throwing it. Without a queue service it throws
		/// the setup exception instead, so the caller receives an exception on both paths.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			106, 103, 245, 70,
			104, 114, 231, 69,
			239, 70, 103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JMSException getQueueOpenException(com.ibm.mq.MQException mqe)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueOpenException(MQException)", new object[]
				{
					mqe
				});
			}
			if (queueSet)
			{
				JMSException jMSException = queueServices.getQueueOpenException(mqe, "");
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueOpenException(MQException)", jMSException);
				}
				return jMSException;
			}
			// Missing-service path shared by the guarded methods: build the setup exception from
			// the MQJMS1111 message text, keep it in sme, trace it, then throw it.
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueOpenException(MQException)", sme);
			}
			throw sme;
		}

		/// <summary>
		/// Delegates an access check for the destination to the queue service. Returning normally
		/// means the service raised nothing, and any exception from the service propagates without
		/// being traced here.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 67, 103, 222,
			104, 109, 162, 231,
			70, 103, 182, 140,
			103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void checkQueueAccess(WMQDestination destination, MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkQueueAccess(WMQDestination,MQSession)", new object[]
				{
					destination,
					mqs
				});
			}
			// Only the queue flag is consulted, so this check needs a queue service whatever kind
			// of destination is passed.
			if (queueSet)
			{
				queueServices.checkQueueAccess(destination, mqs);
			}
			else
			{
				JMSServicesMgr jMSServicesMgr = this;
				PublishSubscribeSetupException.lk();
				jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkQueueAccess(WMQDestination,MQSession)", sme);
				}
				throw sme;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkQueueAccess(WMQDestination,MQSession)");
			}
		}

		/// <summary>
		/// Returns the MQQueue that the queue service provides for output to the destination. The
		/// result is returned unchanged, and a JMSException from the service is traced and
		/// rethrown.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 94, 103, 222,
			139, 142, 103, 177,
			151, 97, 103, 177,
			103, 178, 231, 69,
			191, 0, 103, 183
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual MQQueue getOutputQueue(WMQDestination destination, MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getOutputQueue(WMQDestination,MQSession)", new object[]
				{
					destination,
					mqs
				});
			}
			if (queueSet)
			{
				MQQueue mQQueue;
				try
				{
					MQQueue mQQueue2 = queueServices.getOutputQueue(destination, mqs);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getOutputQueue(WMQDestination,MQSession)", mQQueue2);
					}
					mQQueue = mQQueue2;
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getOutputQueue(WMQDestination,MQSession)", exception);
					}
					if (Trace.isOn)
					{
						// The trailing 1 here and 2 on the missing-service path let trace output
						// tell apart a failure from the service and a service that was never
						// installed.
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getOutputQueue(WMQDestination,MQSession)", exception, 1);
					}
					throw exception;
				}
				return mQQueue;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getOutputQueue(WMQDestination,MQSession)", sme, 2);
			}
			throw sme;
		}

		/// <summary>
		/// Same shape as getOutputQueue, but asks the queue service for the MQQueue used to browse
		/// the destination.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 135, 103, 222,
			139, 142, 103, 177,
			151, 97, 103, 177,
			103, 178, 231, 69,
			191, 0, 103, 183
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual MQQueue getQueueForBrowse(WMQDestination destination, MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueForBrowse(WMQDestination,MQSession)", new object[]
				{
					destination,
					mqs
				});
			}
			if (queueSet)
			{
				MQQueue mQQueue;
				try
				{
					MQQueue mQQueue2 = queueServices.getQueueForBrowse(destination, mqs);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueForBrowse(WMQDestination,MQSession)", mQQueue2);
					}
					mQQueue = mQQueue2;
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueForBrowse(WMQDestination,MQSession)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueForBrowse(WMQDestination,MQSession)", exception, 1);
					}
					throw exception;
				}
				return mQQueue;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getQueueForBrowse(WMQDestination,MQSession)", sme, 2);
			}
			throw sme;
		}

		/// <summary>
		/// Passes the request for a broker response to the pub/sub service. It is declared to throw
		/// NoBrokerResponseException as well as JMSException, and neither is caught here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 68, 66, 103,
			223, 8, 104, 110,
			162, 231, 70, 103,
			182, 140, 103, 178
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jms.NoBrokerResponseException",
			"javax.jms.JMSException"
		})]
		internal virtual void getBrokerResponse(MQSession mqs, MQMsg2 inputMessage, bool wait)
		{
			// The wait flag is kept as 0 or 1 and turned back into a boolean by comparing with
			// zero. For example, wait=true gives 1, and 1 != 0 gives true again, both for the
			// trace and for the call.
			int num = wait ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerResponse(MQSession,MQMsg2,boolean)", new object[]
				{
					mqs,
					inputMessage,
					Boolean.valueOf(num != 0)
				});
			}
			if (pubSubSet)
			{
				pubSubServices.getBrokerResponse(mqs, inputMessage, num != 0);
			}
			else
			{
				JMSServicesMgr jMSServicesMgr = this;
				PublishSubscribeSetupException.lk();
				jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerResponse(MQSession,MQMsg2,boolean)", sme);
				}
				throw sme;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerResponse(MQSession,MQMsg2,boolean)");
			}
		}

		/// <summary>
		/// Returns the pub/sub service's answer, or false without an exception when no pub/sub
		/// service is installed. A false result therefore does not show which of the two cases
		/// occurred.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 207, 103, 186,
			139, 109, 103, 183,
			151, 97, 103, 177,
			103, 177, 167, 103,
			183
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual bool checkForResponse(MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkForResponse(MQSession)", new object[]
				{
					mqs
				});
			}
			if (pubSubSet)
			{
				bool result;
				try
				{
					bool flag = pubSubServices.checkForResponse(mqs);
					if (Trace.isOn)
					{
						// Exit trace point 1 marks a delegated result, and point 2 below marks the
						// fallback false.
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkForResponse(MQSession)", Boolean.valueOf(flag), 1);
					}
					result = flag;
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkForResponse(MQSession)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkForResponse(MQSession)", exception);
					}
					throw exception;
				}
				return result;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "checkForResponse(MQSession)", Boolean.valueOf(false), 2);
			}
			return false;
		}

		/// <summary>
		/// Returns the pub/sub service's result, or false when pub/sub is not installed. Unlike its
		/// neighbours, it declares no JMSException and catches nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 240, 103, 186,
			104, 109, 103, 183,
			130, 103, 183
		})]
		internal virtual bool getSparseSubscriptions(MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getSparseSubscriptions(MQSession)", new object[]
				{
					mqs
				});
			}
			if (pubSubSet)
			{
				bool flag = pubSubServices.getSparseSubscriptions(mqs);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getSparseSubscriptions(MQSession)", Boolean.valueOf(flag), 1);
				}
				return flag;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getSparseSubscriptions(MQSession)", Boolean.valueOf(false), 2);
			}
			return false;
		}

		/// <summary>
		/// Forwards the timeout value unchanged to the pub/sub service. No range check is made
		/// here, so zero or negative values reach the service as given. Without pub/sub it throws
		/// the setup exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 4, 103, 191,
			0, 104, 108, 162,
			231, 70, 103, 182,
			140, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void setBrokerTimeout(int i)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "setBrokerTimeout(int)", new object[]
				{
					Integer.valueOf(i)
				});
			}
			if (pubSubSet)
			{
				pubSubServices.setBrokerTimeout(i);
			}
			else
			{
				JMSServicesMgr jMSServicesMgr = this;
				PublishSubscribeSetupException.lk();
				jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "setBrokerTimeout(int)", sme);
				}
				throw sme;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "setBrokerTimeout(int)");
			}
		}

		/// <summary>
		/// Returns the pub/sub service's timeout as given. Without pub/sub it throws the setup
		/// exception rather than returning a default value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 28, 103, 176,
			104, 108, 103, 182,
			162, 231, 70, 103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private int getBrokerTimeout()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerTimeout()");
			}
			if (pubSubSet)
			{
				int num = pubSubServices.getBrokerTimeout();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerTimeout()", Integer.valueOf(num));
				}
				return num;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getBrokerTimeout()", sme);
			}
			throw sme;
		}

		/// <summary>
		/// Turns a message reference into a full provider message through the queue service. On the
		/// missing-service path the two consume overloads are the only methods here that build the
		/// exception from MQJMS1112 rather than MQJMS1111.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 53, 103, 190,
			104, 110, 103, 177,
			162, 231, 70, 103,
			182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual ProviderMessage consume(ProviderMessageReference mRef, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(ProviderMessageReference,MQSession)", new object[]
				{
					mRef,
					session
				});
			}
			if (queueSet)
			{
				ProviderMessage providerMessage = queueServices.consume(mRef, session);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(ProviderMessageReference,MQSession)", providerMessage);
				}
				return providerMessage;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1112").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(ProviderMessageReference,MQSession)", sme);
			}
			throw sme;
		}

		/// <summary>
		/// Same as the reference overload, but takes the reference as a byte array and leaves
		/// reading it entirely to the queue service.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 77, 103, 190,
			104, 110, 103, 177,
			162, 231, 70, 103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		protected internal virtual ProviderMessage consume(byte[] flattenedRef, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(byte [ ],MQSession)", new object[]
				{
					flattenedRef,
					session
				});
			}
			if (queueSet)
			{
				ProviderMessage providerMessage = queueServices.consume(flattenedRef, session);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(byte [ ],MQSession)", providerMessage);
				}
				return providerMessage;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1112").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "consume(byte [ ],MQSession)", sme);
			}
			throw sme;
		}

		/// <summary>
		/// Hands the message to the queue service to be sent on to destinationString.
		/// destinationIsTopic is kept as 0 or 1 and rebuilt for the call, so false becomes 0 and
		/// then 0 != 0, which is false again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 24, 66, 103,
			223, 13, 104, 112,
			162, 231, 70, 103,
			214, 140, 103, 210
		})]
		internal virtual void redirectMessage(string destinationString, MQMsg2 mm, bool destinationIsTopic, MQSession mqs)
		{
			int num = destinationIsTopic ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "redirectMessage(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,boolean,MQSession)", new object[]
				{
					destinationString,
					mm,
					Boolean.valueOf(num != 0),
					mqs
				});
			}
			// Even when destinationIsTopic is true, only the queue flag is checked, so this
			// operation needs a queue service in every case.
			if (queueSet)
			{
				queueServices.redirectMessage(destinationString, mm, num != 0, mqs);
			}
			else
			{
				JMSServicesMgr jMSServicesMgr = this;
				PublishSubscribeSetupException.lk();
				jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "redirectMessage(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,boolean,MQSession)", sme);
				}
				throw sme;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "redirectMessage(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,boolean,MQSession)");
			}
		}

		/// <summary>
		/// Rebuilds a provider message reference from the flattened bytes through the queue
		/// service. Without a queue service it throws the MQJMS1111 setup exception.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 130, 103, 190,
			104, 110, 103, 177,
			162, 231, 70, 103,
			182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual ProviderMessageReference recreateMessageReference(byte[] flatMR, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "recreateMessageReference(byte [ ],MQSession)", new object[]
				{
					flatMR,
					session
				});
			}
			if (queueSet)
			{
				ProviderMessageReference providerMessageReference = queueServices.recreateMessageReference(flatMR, session);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "recreateMessageReference(byte [ ],MQSession)", providerMessageReference);
				}
				return providerMessageReference;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "recreateMessageReference(byte [ ],MQSession)", sme);
			}
			throw sme;
		}

		/// <summary>
		/// Sends a command to the broker through the pub/sub service. All seven arguments pass
		/// through unchanged, and the two booleans are kept as 0 or 1 ints and turned back into
		/// booleans for both the trace and the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 11, 102, 103,
			255, 36, 69, 139,
			255, 7, 77, 229,
			85, 226, 54, 97,
			103, 177, 103, 178,
			199, 231, 70, 103,
			183, 140, 103, 176
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual void sendCommand(string queueName, int inputPriority, string replyToQ, byte[] pubSubContent, bool monitorRefresh, bool checkForResponse, MQSession mqs)
		{
			int num = monitorRefresh ? 1 : 0;
			int num2 = checkForResponse ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", new object[]
				{
					queueName,
					Integer.valueOf(inputPriority),
					replyToQ,
					pubSubContent,
					Boolean.valueOf(num != 0),
					Boolean.valueOf(num2 != 0),
					mqs
				});
			}
			if (pubSubSet)
			{
				// A JMSException from the service is traced with marker 1 and rethrown as the same
				// object. The missing-service failure below is traced with marker 2.
				try
				{
					pubSubServices.sendCommand(queueName, inputPriority, replyToQ, pubSubContent, num != 0, num2 != 0, mqs);
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", exception, 1);
					}
					throw exception;
				}
			}
			else
			{
				JMSServicesMgr jMSServicesMgr = this;
				PublishSubscribeSetupException.lk();
				jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)", sme, 2);
				}
				throw sme;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "sendCommand(String,int,String,byte [ ],boolean,boolean,MQSession)");
			}
		}

		/// <summary>
		/// Returns the pub/sub service's boolean result. Unlike checkForResponse, a missing pub/sub
		/// service is an error here rather than false.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 195, 103, 186,
			139, 109, 103, 182,
			151, 97, 103, 177,
			103, 178, 199, 231,
			70, 103, 183
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool requestResponse(MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "requestResponse(MQSession)", new object[]
				{
					mqs
				});
			}
			if (pubSubSet)
			{
				bool result;
				try
				{
					bool flag = pubSubServices.requestResponse(mqs);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "requestResponse(MQSession)", Boolean.valueOf(flag));
					}
					result = flag;
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "requestResponse(MQSession)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "requestResponse(MQSession)", exception, 1);
					}
					throw exception;
				}
				return result;
			}
			JMSServicesMgr jMSServicesMgr = this;
			PublishSubscribeSetupException.lk();
			jMSServicesMgr.sme = new PublishSubscribeSetupException(ConfigEnvironment.newException("MQJMS1111").getMessage());
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "requestResponse(MQSession)", sme, 2);
			}
			throw sme;
		}

		/// <summary>
		/// Returns the response queue from the pub/sub service, or null with no exception when
		/// pub/sub is not installed, so callers must handle a null result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 233, 103, 186,
			139, 141, 103, 178,
			151, 97, 103, 209,
			103, 177, 199, 103,
			178
		})]
		internal virtual MQQueue getResponseQueue(MQSession mqs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getResponseQueue(MQSession)", new object[]
				{
					mqs
				});
			}
			if (pubSubSet)
			{
				MQQueue result;
				try
				{
					MQQueue mQQueue = pubSubServices.getResponseQueue(mqs);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getResponseQueue(MQSession)", mQQueue, 1);
					}
					result = mQQueue;
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getResponseQueue(MQSession)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getResponseQueue(MQSession)", exception);
					}
					throw exception;
				}
				return result;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "getResponseQueue(MQSession)", null, 2);
			}
			return null;
		}

		/// <summary>
		/// Initialises pub/sub on the session's connection, passing mqs.connection as well as mqs
		/// itself. mqs must therefore be non-null whenever pub/sub is installed, while
		/// qmReconnected and state are forwarded as given.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158, 237, 66, 103,
			223, 13, 139, 255,
			7, 76, 226, 54,
			97, 103, 177, 103,
			177, 231, 70, 103,
			176
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void initialisePubSub(MQSession mqs, bool qmReconnected, int state)
		{
			int num = qmReconnected ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "initialisePubSub(MQSession,boolean,int)", new object[]
				{
					mqs,
					Boolean.valueOf(num != 0),
					Integer.valueOf(state)
				});
			}
			// Without a pub/sub service, initialisation is skipped silently and no setup exception
			// is raised, so this method can run on queue-only sessions.
			if (pubSubSet)
			{
				try
				{
					pubSubServices.initialisePubSub(mqs.connection, num != 0, state, mqs);
				}
				catch (JMSException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "initialisePubSub(MQSession,boolean,int)", exception);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "initialisePubSub(MQSession,boolean,int)", exception);
					}
					throw exception;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "initialisePubSub(MQSession,boolean,int)");
			}
		}

		/// <summary>
		/// Runs once when the type is initialised. It writes the sccsid to trace only if tracing is
		/// already on at that moment, so a later switch-on will not record it.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 184, 103, 187
		})]
		static JMSServicesMgr()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMSServicesMgr", "static", "SCCS id", sccsid);
			}
		}
	}
}
