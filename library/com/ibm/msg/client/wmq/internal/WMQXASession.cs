/*
 * Wraps a WebSphere MQ JMS session in an XA resource so that transaction completion is driven by
 * an external transaction manager rather than by the session. The constructor builds a
 * JmqiXAResource from the parent session's JMQI handle and connection handle, and `getXAResource`
 * hands that resource out. `close` tears it down before the base session closes. Local `commit`,
 * `rollback` and `syncpoint` do no transactional work here. `isXASessionActive` reports the
 * resource's active state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.@internal.jms;
using System;
using java.io;
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.util;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.utils;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.messages;
using javax.jms;
using javax.transaction;
using javax.transaction.xa;



namespace com.ibm.msg.client.wmq.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderXASession" })]
	[Serializable]
	public class WMQXASession : WMQSession, ProviderXASession
	{
		// Serialization version constant; changing it breaks compatibility with previously
		// serialized instances.
		private const long serialVersionUID = 5763142128194608714L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQXASession.java";
		
		// Not serialized, so a deserialized instance starts with a null resource and reports
		// itself inactive.
		[NonSerialized]
		private JmqiXAResource xar;
		// Guards `close` so that a second call returns at once instead of closing the resource and
		// base session again.
		private bool closed;

		[LineNumberTable(new byte[] {160, 114, 98, 104, 140, 103, 150})]
		public virtual bool isXASessionActive()
		{
			// Kept as an int flag in the style of the surrounding code; zero means inactive, which
			// is also the result once `close` has nulled the resource.
			int flag = 0;
			if (xar != null)
			{
				flag = (xar.getActiveState() ? 1 : 0);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "isXASessionActive()", new java.lang.Boolean(flag != 0));
			}


            return flag != 0;
		}

        [LineNumberTable(new byte[]
		{
			41, 235, 56, 231, 73, 103, 254, 72, 
			108, 103, 103, byte.MaxValue, 3, 89, 229, 41, 
			98, 103, 211, 251, 73, 226, 57, 98, 
			103, 243, 70, 114, 105, 103, 114, 147, 
			136, 103, 145
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal WMQXASession(WMQConnection connection, JmsPropertyContext options) : base(connection, 0, options)
		{
			this.closed = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", new object[]
				{
					connection,
					options
				});
			}
            try
            {
                // The cast assumes the parent session was built over an XA-capable JMQI
                // implementation; a non-XA one fails the cast before any resource exists.
                JmqiXA jmqi = (JmqiXA)getJmqiMQ();
                Hconn hconn = getHconn();
                JmqiEnvironment env = getJmqiEnvironment();
                this.xar = env.newJmqiXAResource(jmqi, hconn);
            }
            catch (XAException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", ex, 1);
                }
                try
                {
                    // Closes the half-built session with `closingFromConnection` false so the base
                    // session state is released. Any JMSException from that is only traced, so the
                    // XA failure below is the one reported.
                    close(false);
                }
                catch (JMSException ex2)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", ex2, 2);
                    }
                }
                // The original XAException is linked so callers can see the XA return code behind
                // the generic JMS error.
                JMSException jmsException = (JMSException)NLSServices.createException("JMSWMQ1068", null);
                jmsException.setLinkedException(ex);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", jmsException);
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", jmsException, 2);
                }
                throw jmsException;
            }
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "<init>(WMQConnection,JmsPropertyContext)", 1);
			}
		}

        [LineNumberTable(new byte[]
		{
			159, 107, 66, 103, 159, 0, 232, 70, 
			103, 145, 225, 74, 104, 248, 79, 103, 
			144, 103, 135, 103, 230, 57, 103, 144, 
			103, 135, 103, 231, 44, 97, 103, 145, 
			114, 104, 103, 114, 147, 168, 103, 144, 
			103, 135, 103, 97, 103, 145
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override void close(bool closingFromConnection)
		{
			// The flag travels as an int only for tracing and is turned back into the same boolean
			// for the base close.
			int i = (!closingFromConnection) ? (0) : (1);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(i != 0)
				});
			}
            if (this.closed)
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", 1);
                }
                return;
            }
            
			try
			{
				if (this.xar != null)
				{
					// The resource is closed before the base session, so the XA association ends
					// while the connection handle is still usable.
					this.xar.close();
				}
			}
			catch (XAException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", ex);
				}
				// An XAException from closing the resource is rethrown as a JMSException with the
				// cause linked. The finally block below still runs first.
				JMSException jmsException = (JMSException)NLSServices.createException("JMSWMQ2012", null);
				jmsException.setLinkedException(ex);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", jmsException);
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", jmsException, 3);
				}
				throw jmsException;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)");
				}
				// These steps run whether or not the resource closed cleanly. Afterwards the
				// session is marked closed, `getXAResource` returns null and the base session is
				// closed.
				this.xar = null;
				this.closed = true;

				base.close(i != 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "close(boolean)", 2);
			}
		}

        [LineNumberTable(new byte[]
		{
			160, 84, 103, 144, 114, 103, 146
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override void commit()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "commit()");
			}
			// Local commit is not supported on an XA session; this only records a diagnostic
			// capture and returns without committing or throwing.
			Trace.ffst(this, "commit", "XN00I001", null, null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "commit()");
			}
		}

        [LineNumberTable(new byte[]
		{
			160, 100, 103, 155
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual XAResource getXAResource()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "getXAResource()", "getter", this.xar);
			}
			// Returns the live resource, or null after `close`; callers enlisting it with a
			// transaction manager must do so before closing the session.
			return this.xar;
		}

        [LineNumberTable(new byte[]
		{
			160, 132, 103, 144, 114, 103, 146
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override void rollback()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "rollback()");
			}
			// Like `commit`, local rollback only records a diagnostic capture; rollback happens
			// through the XA resource.
			Trace.ffst(this, "rollback", "XN00I002", null, null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXASession", "rollback()");
			}
		}

        [LineNumberTable(new byte[]
		{
			160, 150, 103, 178
		})]
		public override void syncpoint(bool commit, bool forceTransactedCommit, WMQDestination destination)
		{
			// Overrides the base syncpoint so that no local commit or backout is issued; the
			// transaction manager decides the outcome through the XA resource.
			if (Trace.isOn)
			{
				Trace.data(this, "syncpoint()", "No action taken");
			}
		}

        [LineNumberTable(new byte[]
		{
			159, 129, 101, 103, 155
		})]
		static WMQXASession()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.internal.WMQXASession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQXASession.java");
			}
		}
        
        [HideFromJava]
        public static implicit operator Serializable(WMQXASession val)
        {
            Serializable result;
            result.__n419d09ce27d40ccf8a2fb2a7 = val;
            return result;
        }

		[HideFromJava]
		protected WMQXASession(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
