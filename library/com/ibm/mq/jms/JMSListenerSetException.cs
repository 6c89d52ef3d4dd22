/*
 * Represents a JMS exception that carries only caller-supplied reason text, with trace entry and
 * exit records around construction when tracing is on. The static constructor traces the SCCS
 * identifier once, and a protected constructor lets .NET serialization rebuild an instance.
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
	public class JMSListenerSetException : JMSException
	{
		private const long serialVersionUID = 7952280710319445558L;

		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";


		/// <summary>
		/// Creates an exception with explanatory text
		/// </summary>
		[LineNumberTable(new byte[]
		{
			30, 105, 103, 186, 103, 146
		})]
		public JMSListenerSetException(String reason) : base(reason)
		{
			if (Trace.isOn)
			{
				// The reason is placed in an object array so the trace record can list the
				// constructor's arguments; a null reason goes into the array as a null element.
				Trace.entry(this, "com.ibm.mq.jms.JMSListenerSetException", "<init>(String)", new Object[]
				{
					reason
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSListenerSetException", "<init>(String)");
			}
		}


		[LineNumberTable(new byte[]
		{
			2, 103, 187
		})]
		static JMSListenerSetException()
		{
			// A static constructor runs once before the type is first used, so this record appears
			// at most once per application domain.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSListenerSetException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSListenerSetException.java");
			}
		}


		[HideFromJava]
		protected JMSListenerSetException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
