/*
 * Represents a JMS exception that holds a caller-given reason string. When tracing is on, its
 * constructor records an entry with that reason and then an exit. A static constructor traces the
 * SCCS identifier once per type, and a protected constructor supports .NET serialization.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms
{
	[Serializable]
	[Obsolete]
	public class JMSNotActiveException : JMSException
	{
		private const long serialVersionUID = -6134000540680191637L;

		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";


		/// <summary>
		/// Creates an exception with explanatory text
		///  </summary>
		[LineNumberTable(new byte[]
		{
			33, 105, 103, 186, 103, 146
		})]
		public JMSNotActiveException(String reason) : base(reason)
		{
			// The base constructor runs before this body, so the entry record is written only
			// after base construction has completed; if that call throws, no trace record is
			// written.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.JMSNotActiveException", "<init>(String)", new Object[]
				{
					reason
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSNotActiveException", "<init>(String)");
			}
		}


		[LineNumberTable(new byte[]
		{
			5, 103, 187
		})]
		static JMSNotActiveException()
		{
			// Trace.isOn is read when the type initializer runs, so turning trace on later does
			// not produce this record.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSNotActiveException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSNotActiveException.java");
			}
		}


		[HideFromJava]
		protected JMSNotActiveException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
