/*
 * Provides an XA connection for the queue-only (point-to-point) JMS interface as a wrapper over
 * the common-layer connection held in the inherited commonConn field. createXAQueueSession asks
 * that delegate for a common-layer XA queue session and wraps it in a new MQXAQueueSession. The
 * generic createXASession simply calls createXAQueueSession, so both methods return the same kind
 * of object. The internal constructor only traces, so the delegate must be set by the creating
 * code before sessions are requested.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;

namespace com.ibm.mq.jms
{
	[Serializable]
	[Implements(new string[]
	{
		"javax.jms.XAQueueConnection",
		"com.ibm.msg.client.jms.JmsXAQueueConnection"
	})]
	public class MQXAQueueConnection : MQQueueConnection, javax.jms.XAQueueConnection, javax.jms.XAConnection, javax.jms.Connection, javax.jms.QueueConnection, JmsXAQueueConnection, JmsXAConnection, JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JmsQueueConnection
	{
		static MQXAQueueConnection()
		{
			if (Trace.isOn)
			{
				// sccsid is a const, so it is already available here even though it is declared at
				// the end of the class.
				Trace.data("com.ibm.mq.jms.MQXAQueueConnection", "static", "SCCS id", sccsid);
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual javax.jms.XAQueueSession createXAQueueSession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnection", "createXAQueueSession()");
			}
			// The wrapper gets its delegate in a second step; a commonConn that is not a
			// JmsXAQueueConnection makes the cast throw InvalidCastException before anything is
			// returned.
			MQXAQueueSession mqxaqueueSession = new MQXAQueueSession();
			mqxaqueueSession.setDelegate((JmsXAQueueSession)((JmsXAQueueConnection)this.commonConn).createXAQueueSession());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnection", "createXAQueueSession()", mqxaqueueSession);
			}
			return mqxaqueueSession;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual XASession createXASession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnection", "createXASession()");
			}
			// Routing through createXAQueueSession means an XASession from this connection is
			// always an MQXAQueueSession, with one place that builds it.
			XAQueueSession xaqueueSession = this.createXAQueueSession();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnection", "createXASession()", xaqueueSession);
			}
			return xaqueueSession;
		}
		
		// Only traces; until setDelegate is called, commonConn is whatever the base constructor
		// left there.
		internal MQXAQueueConnection()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnection", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnection", "<init>()");
			}
		}
		
		// Lets the connection be used where a java.io.Serializable value is expected by storing it
		// in a new value of that type.
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQXAQueueConnection connection)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = connection;
			return serializable;
		}
		
		// .NET deserialization constructor; all state is restored by MQQueueConnection.
		[HideFromJava]
		protected MQXAQueueConnection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		// Java serialization version identifier for this class's serialized form.
		private const long serialVersionUID = -527652479579361244L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAQueueConnection.java";
	}
}
