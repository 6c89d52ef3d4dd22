/*
 * Defines a JMS exception whose constructors pass their message to the base JMSException and trace
 * entry and exit when tracing is on. The static constructor writes the sccsid string to the trace
 * once, when the type is initialised. A protected constructor rebuilds instances from serialized
 * data.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using com.ibm.msg.client.commonservices.trace;
	using JMSException = javax.jms.JMSException;

	[Serializable]
	public class PublishSubscribeSetupException : JMSException
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void lk()
		{
		}

		private const long serialVersionUID = -7647544164548116098L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/PublishSubscribeSetupException.java";
		
		/// <summary>
		/// Does no work beyond tracing its own entry with the arguments, then its exit.
		/// </summary>
		public static void main(string[] args)
		{
			// Checking Trace.isOn first means the argument array is only allocated while tracing
			// is enabled.
			if (Trace.isOn)
				Trace.entry((object)"com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "main(String [ ])", new object[1]
				{
                   args
                });
			if (Trace.isOn)
				Trace.exit((object)"com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "main(String [ ])");
		}
		
		/// <summary>
		/// Being private, this constructor cannot be used from outside the class, so external
		/// callers must go through the reason constructor.
		/// </summary>
		private PublishSubscribeSetupException() : base("JMS Not Supported Exception")
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "<init>()");
		}
		
		public PublishSubscribeSetupException(string reason) : base(reason)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "<init>(String)", new object[1]
				{
                   reason
                });
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "<init>(String)");
		}
		
		/// <summary>
		/// Runs once per type initialisation, so the id is logged only if tracing was already on at
		/// that moment.
		/// </summary>
		static PublishSubscribeSetupException()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.PublishSubscribeSetupException", "static", "SCCS id", sccsid);
		}
		
		/// <summary>
		/// Unlike the other constructors this one does not trace, and it leaves all state
		/// restoration to the base class.
		/// </summary>
		protected PublishSubscribeSetupException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
}
}
