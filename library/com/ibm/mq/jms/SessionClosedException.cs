/*
 * Defines a JMS exception raised with a message string; the constructor forwards the message to
 * JMSException and, when tracing is on, records entry with the message and then exit. A protected
 * constructor lets .NET serialization rebuild instances and is hidden from the Java view of the
 * class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class SessionClosedException : javax.jms.JMSException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 19, 105, 103, 186, 103, 146 })]
		public SessionClosedException(string str)
			: base(str)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.SessionClosedException", "<init>(String)", new object[] { str });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.SessionClosedException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 159, 185, 103, 187 })]
		static SessionClosedException()
		{
			// Runs once per type, so turning tracing on later never records this line.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.SessionClosedException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/SessionClosedException.java");
			}
		}

		/// <summary>
		/// Used by the .NET runtime when deserializing; it adds nothing to what JMSException
		/// restores.
		/// </summary>
		[HideFromJava]
		protected SessionClosedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = -2611009114682567595L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/SessionClosedException.java";
	}
}
