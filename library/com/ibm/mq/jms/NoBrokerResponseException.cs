/*
 * Defines an obsolete JMS exception with a message and optional error code, whose linked exception
 * is also made its standard cause. Outside code builds it through the two-argument constructor,
 * since the message-only one is protected internal. setLinkedException first stores the link in
 * JMSException, then tries to set the Java cause; if a cause is already set, the resulting
 * IllegalStateException is swallowed so the link still stands.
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
	public class NoBrokerResponseException : javax.jms.JMSException
	{
		[LineNumberTable(new byte[] { 20, 105, 103, 186, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal NoBrokerResponseException(string str)
			: base(str)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.NoBrokerResponseException", "<init>(String)", new object[] { str });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.NoBrokerResponseException", "<init>(String)");
			}
		}

		/// <summary>
		/// Both values go straight to JMSException, and the trace records them together as the
		/// entry arguments.
		/// </summary>
		[LineNumberTable(new byte[] { 39, 106, 103, 190, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoBrokerResponseException(string str, string errorCode)
			: base(str, errorCode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.NoBrokerResponseException", "<init>(String,String)", new object[] { str, errorCode });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.NoBrokerResponseException", "<init>(String,String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 55, 135, 211, 2, 161 })]
		public override void setLinkedException(java.lang.Exception exception)
		{
			base.setLinkedException(exception);
			// initCause accepts a cause only once, so after a second call the cause keeps the
			// first exception even though the new one was passed to the base class.
			try
			{
				initCause(exception);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}

		[LineNumberTable(new byte[] { 159, 182, 103, 187 })]
		static NoBrokerResponseException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.NoBrokerResponseException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/NoBrokerResponseException.java");
			}
		}

		[HideFromJava]
		protected NoBrokerResponseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = 8130060094775890665L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
