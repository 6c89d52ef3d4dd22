/*
 * Defines an obsolete exception for syntax errors that, unlike the other types here, derives from
 * java.lang.Exception rather than JMSException, so handlers catching JMSException will not catch
 * it. It can be built with or without a detail message, and both constructors only add trace entry
 * and exit records around the base construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	[Obsolete]
	public class SyntaxException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 28, 104, 103, 144, 103, 146 })]
		public SyntaxException()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.SyntaxException", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.SyntaxException", "<init>()");
			}
		}

		[LineNumberTable(new byte[] { 44, 105, 103, 186, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyntaxException(string detail)
			: base(detail)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.SyntaxException", "<init>(String)", new object[] { detail });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.SyntaxException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 2, 103, 155 })]
		static SyntaxException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.SyntaxException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/SyntaxException.java");
			}
		}

		/// <summary>
		/// Serialization constructor for .NET, hidden from Java-side callers by HideFromJava.
		/// </summary>
		[HideFromJava]
		protected SyntaxException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = -5530637566066233752L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
