/*
 * Defines an obsolete JMS exception built from a reason string, plus a static main entry point.
 * Both main and the constructor do nothing but write trace entry and exit records when tracing is
 * on, so running the class as a program has no effect besides tracing.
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
	public class PublishSubscribeSetupException : javax.jms.JMSException
	{
		[LineNumberTable(new byte[] { 9, 103, 185, 103, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// This Trace.entry overload takes a class name instead of an instance because main is
			// static, and the args array is wrapped as a single element rather than spread into
			// the argument list.
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.PublishSubscribeSetupException", "main(String [ ])", new object[] { args });
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.PublishSubscribeSetupException", "main(String [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 21, 105, 103, 186, 103, 146 })]
		public PublishSubscribeSetupException(string reason)
			: base(reason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.PublishSubscribeSetupException", "<init>(String)", new object[] { reason });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.PublishSubscribeSetupException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 159, 177, 103, 187 })]
		static PublishSubscribeSetupException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.PublishSubscribeSetupException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/PublishSubscribeSetupException.java");
			}
		}

		[HideFromJava]
		protected PublishSubscribeSetupException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Java serialization identity; changing it breaks reading instances serialized before the
		/// change.
		/// </summary>
		private const long serialVersionUID = -7647544164548116098L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/PublishSubscribeSetupException.java";
	}
}
