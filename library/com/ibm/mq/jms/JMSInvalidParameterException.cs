/*
 * Represents a JMS exception for a rejected parameter value. It carries either caller-supplied
 * text or, through a constructor callable only inside the class, the fixed text "Invalid parameter
 * value". When tracing is on, each text constructor writes a trace entry record and then a trace
 * exit record around its body. The static constructor writes the SCCS identifier to trace once per
 * type, and a protected constructor rebuilds instances through .NET serialization.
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
	public class JMSInvalidParameterException : JMSException
	{
		/// <summary>
		/// Java-style serialization version number, a fixed 64-bit value; each exception class here
		/// carries a different one.
		/// </summary>
		private const long serialVersionUID = -1234295660252694771L;

		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Version identifier string, written to trace once by the static constructor below.
		/// </summary>
		internal const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSInvalidParameterException.java";


		/// <summary>
		/// Creates an exception with the default explanation "Invalid parameter
		/// value".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			25, 109, 103, 144, 103, 146
		})]
		private JMSInvalidParameterException() : base("Invalid parameter value")
		{
			// Trace.isOn is read separately for the entry and exit records, so if tracing is
			// switched during construction, only one of the two records may appear.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.JMSInvalidParameterException", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSInvalidParameterException", "<init>()");
			}
		}


		/// <summary>
		/// Create an exception with explanatory text</summary>
		/// <param name="exceptionText"> String containing the reason that the exception
		/// is being created.
		///  </param>
		[LineNumberTable(new byte[]
		{
			40, 105, 103, 186, 103, 146
		})]
		public JMSInvalidParameterException(String exceptionText) : base(exceptionText)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.JMSInvalidParameterException", "<init>(String)", new Object[]
				{
					exceptionText
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.JMSInvalidParameterException", "<init>(String)");
			}
		}


		[LineNumberTable(new byte[]
		{
			159, 189, 103, 187
		})]
		static JMSInvalidParameterException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSInvalidParameterException", "static", "SCCS id", sccsid);
			}
		}


		[HideFromJava]
		protected JMSInvalidParameterException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
