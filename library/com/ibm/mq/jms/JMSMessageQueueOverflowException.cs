/*
 * Represents a JMS exception built from caller text, recording a trace entry with its argument and
 * then a trace exit when tracing is on. Its static constructor traces the SCCS identifier once per
 * type, and a protected constructor rebuilds instances during .NET serialization.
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
	public class JMSMessageQueueOverflowException : JMSException
	{
		/// <summary>
		/// Java-style serialization version number; each exception class here carries a different
		/// one.
		/// </summary>
		private const long serialVersionUID = -8966546606118312900L;

		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";


		/// <summary>
		/// Creates an exception with explanatory text
		///  </summary>
		[LineNumberTable(new byte[]
		{
			34, 105, 103, 186, 103, 146
		})]
		public JMSMessageQueueOverflowException(String exceptionText) : base(exceptionText)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.JMSMessageQueueOverflowException", "<init>(String)", new Object[]
				{
					exceptionText
				});
			}
			// Checked again rather than reusing the first test, so the entry and exit records can
			// disagree if tracing changes during construction.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSMessageQueueOverflowException", "<init>(String)");
			}
		}


		[LineNumberTable(new byte[]
		{
			6, 103, 187
		})]
		static JMSMessageQueueOverflowException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSMessageQueueOverflowException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSMessageQueueOverflowException.java");
			}
		}


		/// <summary>
		/// HideFromJava keeps this serialization constructor out of the Java-facing view of the
		/// class; it only hands the serialized data to the base class.
		/// </summary>
		[HideFromJava]
		protected JMSMessageQueueOverflowException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
