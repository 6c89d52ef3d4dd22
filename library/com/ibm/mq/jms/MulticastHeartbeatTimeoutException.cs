/*
 * Defines an obsolete JMS exception type that carries only a reason string. Apart from passing the
 * reason to JMSException, its constructors and type initializer only write trace records, and a
 * protected constructor lets .NET serialization rebuild instances.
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
	public class MulticastHeartbeatTimeoutException : javax.jms.JMSException
	{
		[LineNumberTable(new byte[] { 38, 105, 103, 186, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MulticastHeartbeatTimeoutException(string reason)
			: base(reason)
		{
			// The reason is boxed into an array only inside this check, so nothing is allocated
			// when tracing is off.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MulticastHeartbeatTimeoutException", "<init>(String)", new object[] { reason });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MulticastHeartbeatTimeoutException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 8, 103, 187 })]
		static MulticastHeartbeatTimeoutException()
		{
			// The type initializer runs once, so this identity record is written only if tracing
			// is already on when the type is first used.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MulticastHeartbeatTimeoutException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MulticastHeartbeatTimeoutException.java");
			}
		}

		[HideFromJava]
		protected MulticastHeartbeatTimeoutException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = 2629351983722046092L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
