/*
 * Defines a JMS exception carrying only a message string, which the constructor forwards to
 * JMSException while writing trace entry and exit records when tracing is on. Unlike several
 * sibling types it is not marked obsolete, and a protected constructor supports .NET
 * deserialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class NoMsgListenerException : javax.jms.JMSException
	{
		[LineNumberTable(new byte[] { 11, 105, 103, 186, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoMsgListenerException(string str)
			: base(str)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.NoMsgListenerException", "<init>(String)", new object[] { str });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.NoMsgListenerException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 159, 179, 103, 187 })]
		static NoMsgListenerException()
		{
			// Written once when the type initializes, and only if tracing is already enabled at
			// that point.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.NoMsgListenerException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/NoMsgListenerException.java");
			}
		}

		[HideFromJava]
		protected NoMsgListenerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = 2651355629014319185L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// The static constructor traces its own copy of this text rather than this constant, so
		/// edits must be made in both places to keep them matching.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/NoMsgListenerException.java";
	}
}
