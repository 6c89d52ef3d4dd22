/*
 * Wraps a provider-level session belonging to a JMS connection, and exposes its state, factories
 * and locks to the rest of the client. The message and JMS factories are fetched from the owning
 * connection on each call rather than cached here. Public getters first run checkSynchronousUsage
 * and then checkNotClosed, so a misuse error is raised before a closed-session error.
 * commitTransaction commits through the provider session and then resets the count of uncommitted
 * receives. Each method reports to trace only when Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using javax.jms;
using java.lang;
using java.util.concurrent.locks;
namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new System.String[]{"com.ibm.msg.client.jms.JmsSession"})]
	[Serializable]
	public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, Runnable
	{
		public const  System.String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsSessionImpl.java" ;
		internal const  System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp." ;
		// Returned by getTransacted once the usage and closed checks pass.
		private  bool transacted;
		
		private  bool clearUpProviderXASession;
		
		// Returned unchanged by getAcknowledgeMode, which applies the same checks as
		// getTransacted.
		private  int acknowledgeMode;
		
		// Target of commitTransaction and returned as-is by getProviderSession, with no closed
		// check.
		private  ProviderSession providerSession;
		
		// Source of the message and JMS factories returned by getMessageFactory and getJmsFactory.
		private  JmsConnectionImpl connection;
		
		private  MessageListener messageListener;
		
		private  ProviderFactoryFactory providerFactory;
		
		private  System.String connectionTypeName;
		
		// Cleared to zero by commitTransaction after the provider commit succeeds.
		private  int uncommittedReceiveCount;
		
		private  int dupsCommitThreshold;
		
		// Closed flag read by isClosed and checkNotClosed.
		private  State state = new State(2);
		
		// Holding this lock marks the current thread as allowed to use the session while it is
		// asynchronous. checkSynchronousUsage tests it with isHeldByCurrentThread, so it must be
		// held by the thread itself, not by any thread.
		private  ReentrantLock onMessageLock = new ReentrantLock();
		
		// Handed out by getSessionSyncLock so that callers can lock on the session.
		private  ReentrantLock sessionSyncLock = new ReentrantLock();
		
		[Signature("Ljava/util/Set<Lcom/ibm/msg/client/jms/internal/JmsMessageProducerImpl;>;")]
		private  java.util.Set producers;
		
		[Signature("Ljava/util/Set<Lcom/ibm/msg/client/jms/internal/JmsMessageConsumerImpl;>;")]
		private  java.util.Set syncConsumers;
		
		[Signature("Ljava/util/Set<Lcom/ibm/msg/client/jms/internal/JmsMessageConsumerImpl;>;")]
		private  java.util.Set asyncConsumers;
		
		private  System.Object consumerListsLock = new System.Object();
		
		[Signature("Ljava/util/List<Lcom/ibm/msg/client/jms/internal/JmsQueueBrowserImpl;>;")]
		private  java.util.List browsers;
		
		[Signature("Ljava/util/List<*>;")]
		private  java.util.List messageReferences;
		
		internal  java.lang.Thread messageListenerThread;
		
		private  bool onMessageHasThrownException;
		
		private  bool nullMsgOnDelivery;
		
		public const  System.String SUPPRESS_BROWSE_MARK_MSG = "com.ibm.msg.client.wmq.suppressBrowseMarkMessageWarning" ;
		
		private  bool suppressBrowseWithMarkMsg;
		
		public const  System.String asyncMethodsAllowedPropName = "com.ibm.msg.client.wmq.jmssession.asyncMethodsAllowed" ;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  virtual bool isClosed()
		{
			// Reads state once, so the traced value and the returned value are always the same.
			bool closed = state.isClosed();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "isClosed()", "getter", java.lang.Boolean.valueOf(closed));
			}
			return closed;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal  virtual ProviderMessageFactory getMessageFactory()
		{
			// Asked of the connection on every call, so a changed connection factory shows up here
			// at once.
			ProviderMessageFactory messageFactory = connection.getMessageFactory();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getMessageFactory()", "getter", messageFactory);
			}
			return messageFactory;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal  virtual ProviderJmsFactory getJmsFactory()
		{
			ProviderJmsFactory jmsFactory = connection.getJmsFactory();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getJmsFactory()", "getter", jmsFactory);
			}
			return jmsFactory;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal  virtual System.String getConnectionTypeName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getConnectionTypeName()", "getter", connectionTypeName);
			}
			return connectionTypeName;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal  virtual void  checkNotClosed()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkNotClosed()");
			}
			// Throws with code JMSCC0020 when state is closed; otherwise returns normally.
			state.checkNotClosed("JMSCC0020");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkNotClosed()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal  virtual void  checkSynchronousUsage(System.String method)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkSynchronousUsage(String)", new System.Object[]{method});
			}
			
			// Both conditions must hold for the throw. If the session is async and the caller does
			// not hold onMessageLock, the call fails. If the session is async and the caller does
			// hold it, the call goes on. If the session is not async, the call always goes on.
			if (isAsync() && !onMessageLock.isHeldByCurrentThread())
			{
				// The method name goes in under the XMSC_INSERT_METHOD key, so the JMSCC0033
				// message names the getter that was refused.
				java.util.HashMap ins = new java.util.HashMap();
				ins.put("XMSC_INSERT_METHOD", method);
				JMSException je = (JMSException) JmsErrorUtils.createException("JMSCC0033", ins);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkSynchronousUsage(String)", je);
				}
				throw je;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkSynchronousUsage(String)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  virtual bool getTransacted()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getTransacted()");
			}
			
			// Only when isAsyncCheckOverriden returns false for "getTransacted" is the async-usage
			// check applied. getAcknowledgeMode has no such bypass.
			if (!this.isAsyncCheckOverriden("getTransacted"))
			{
				this.checkSynchronousUsage("getTransacted");
			}
			
			// Runs after the usage check. A foreign thread calling a closed async session
			// therefore gets JMSCC0033, not JMSCC0020.
			checkNotClosed();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getTransacted()", java.lang.Boolean.valueOf(transacted));
			}
			return transacted;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  virtual int getAcknowledgeMode()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getAcknowledgeMode()");
			}
			
			// Called without the isAsyncCheckOverriden test that getTransacted makes, so this
			// getter is always checked.
			checkSynchronousUsage("getAcknowledgeMode");
			
			checkNotClosed();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getAcknowledgeMode()", java.lang.Integer.valueOf(acknowledgeMode));
			}
			return acknowledgeMode;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal  virtual ReentrantLock getSessionSyncLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getSessionSyncLock()", "getter", sessionSyncLock);
			}
			// Returns the session's own lock object, not a copy, so any locking by callers affects
			// this session.
			return sessionSyncLock;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal  virtual void  commitTransaction()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "commitTransaction()");
			}
			// Takes no lock and makes no closed or usage check here, so callers must handle those.
			// If commit throws, the next line is skipped and uncommittedReceiveCount keeps its
			// value.
			providerSession.commit();
			// Reset only after a successful commit. For example, a count of 3 becomes 0 once
			// commit returns.
			uncommittedReceiveCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "commitTransaction()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  virtual ProviderSession getProviderSession()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getProviderSession()", "getter", providerSession);
			}
			return providerSession;
		}
		
		private const long serialVersionUID = - 270784834968901154L;
	}
}
