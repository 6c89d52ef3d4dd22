/*
 * Represents a JMS exception built from caller text. When tracing is on, it writes an entry record
 * listing that text and then an exit record. The static constructor writes the SCCS identifier to
 * trace once per type, and a protected constructor lets .NET serialization restore an instance.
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
	public class JMSParameterIsNullException : JMSException
	{
		/// <summary>
		/// Java-style serialization version number, distinct from those of the other exception
		/// classes here.
		/// </summary>
		private const long serialVersionUID = 5666658157993758871L;

		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";


		/// <summary>
		/// Create an exception with explanatory text
		///  </summary>
		[LineNumberTable(new byte[]
		{
			35, 105, 103, 186, 103, 146
		})]
		public JMSParameterIsNullException(String exceptionText) : base(exceptionText)
		{
			// The two trace checks are independent reads of Trace.isOn; with tracing off, the
			// constructor does no work beyond the base call.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.JMSParameterIsNullException", "<init>(String)", new Object[]
				{
					exceptionText
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSParameterIsNullException", "<init>(String)");
			}
		}


		[LineNumberTable(new byte[]
		{
			7, 103, 187
		})]
		static JMSParameterIsNullException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSParameterIsNullException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSParameterIsNullException.java");
			}
		}


		/// <summary>
		/// Serialization constructor that passes the stored data to the base class; HideFromJava
		/// keeps it out of the Java-facing view.
		/// </summary>
		[HideFromJava]
		protected JMSParameterIsNullException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
