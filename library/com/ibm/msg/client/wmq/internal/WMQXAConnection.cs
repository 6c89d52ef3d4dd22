/*
 * Extends the base queue-manager connection so that it can also hand out XA sessions. The
 * constructor passes all of its arguments to the base constructor and adds only entry and exit
 * tracing. createXASession builds a new WMQXASession that is bound to this connection. The static
 * constructor logs the version string once, if tracing is on when the class is first used. A
 * serialization constructor rebuilds instances through the base class.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;

namespace com.ibm.msg.client.wmq.@internal
{
	/*
	===========================================================================
	 Class Specification:

	 XA WMQConnection

	===========================================================================
	*/
	[Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.msg.client.provider.ProviderXAConnection"})]
	public class WMQXAConnection : WMQConnection, ProviderXAConnection
	{
	    private const long serialVersionUID = -1224764132302610448L;
	    internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	    // Class version string
	    public new const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQXAConnection.java";
	    // ------------------------------------------------------------------------
	    // Public methods
	    // ------------------------------------------------------------------------

	    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    [global::IKVM.Attributes.ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {25, 109, 103, 223, 13, 103, 178})]
		public WMQXAConnection(JmqiEnvironment jmqiEnvironment, JmqiMQ jmqiMQ, int jmqiCompId, JmsPropertyContext connectionProps)
			: base(jmqiEnvironment, jmqiMQ, jmqiCompId, connectionProps)
		{
			// Checking Trace.isOn first means the argument array is not built, and jmqiCompId is
			// not boxed, when tracing is off.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXAConnection", "<init>(JmqiEnvironment,JmqiMQ,int,JmsPropertyContext)", new object[4]
				{
				  jmqiEnvironment,
				  jmqiMQ,
				  java.lang.Integer.valueOf(jmqiCompId),
				  connectionProps
				});
			}
			// The exit record is written only if the base constructor returned without throwing.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXAConnection", "<init>(JmqiEnvironment,JmqiMQ,int,JmsPropertyContext)");
			}
		}

		// ------------------------------------------------------------------------
	    // Method: createXASession
	    //
	    // This method creates an XA session from this overall connection.

	    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    [global::IKVM.Attributes.ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {46, 103, 186, 104, 103, 177})]
		public virtual ProviderXASession createXASession(JmsPropertyContext properties)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQXAConnection", "createXASession(JmsPropertyContext)", new object[1]
				{
			  properties
				});
			}
			// Each call builds a fresh session with this connection as its owner, so two calls
			// with the same properties still give two separate sessions.
			WMQXASession wmqxaSession1 = new WMQXASession(this, properties);
			if (Trace.isOn)
			{
				// The new session is passed to the exit trace, so the trace records which object
				// the caller received.
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQXAConnection", "createXASession(JmsPropertyContext)", wmqxaSession1);
			}
			return wmqxaSession1;
		}

	    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 133, 165, 103, 187})]
		static WMQXAConnection()
		{
			// A static constructor runs only once per type. If tracing is turned on after that
			// point, the SCCS id is never logged.
			if (!Trace.isOn)
			{
				return;
			}
			Trace.data("com.ibm.msg.client.wmq.internal.WMQXAConnection", "static", "SCCS id", sccsid1);
		}

		// Restoring state is left to the base constructor, because this class declares no instance
		// fields of its own.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected WMQXAConnection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
