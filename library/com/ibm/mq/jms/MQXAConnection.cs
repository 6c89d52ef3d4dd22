/*
 * Provides the XA (distributed-transaction) form of a JMS connection as a thin wrapper: the real
 * work is done by the common-layer connection held in the inherited commonConn field. The internal
 * constructor only writes trace, so the object has no delegate until its creator calls
 * setDelegate, as MQXAConnectionFactory does right after constructing it. createXASession then
 * asks that delegate for a common-layer XA session and wraps it in a new MQXASession.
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
		"javax.jms.XAConnection",
		"com.ibm.msg.client.jms.JmsXAConnection"
	})]
	public class MQXAConnection : MQConnection, XAConnection, javax.jms.Connection, JmsXAConnection, JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Runs once when the type is initialised and writes the source identifier only if tracing
		// is already on at that moment.
		static MQXAConnection()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQXAConnection", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAConnection.java");
			}
		}

		internal MQXAConnection() { 
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnection", "<init>()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnection", "<init>()");
			}
			
		}
		
		// Lets a connection be passed where a java.io.Serializable value is expected by storing
		// the connection inside a new value of that type.
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQXAConnection connection)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = connection;
			return serializable;
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual XASession createXASession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnection", "createXASession()");
			}

			// The wrapper is built first and gets its delegate in a second step; if commonConn is
			// not a JmsXAConnection, the cast throws InvalidCastException, no session is returned
			// and no exit trace is written.
			MQXASession mqxaSession = new MQXASession();
			mqxaSession.setDelegate((JmsXASession)((JmsXAConnection)this.commonConn).createXASession());

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnection", "createXASession()", mqxaSession);
			}

			return mqxaSession;
		}
		
		// .NET deserialization constructor; the base class restores all state, since this class
		// adds no fields of its own.
		[HideFromJava]
		protected MQXAConnection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		// Java serialization version identifier; changing it makes previously serialized instances
		// incompatible.
		private const long serialVersionUID = 1671527406082905353L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
