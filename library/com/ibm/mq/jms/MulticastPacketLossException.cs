/*
 * Defines an obsolete, deprecated JMS exception type built from a reason string, marked as
 * deprecated for both .NET and Java callers. Its constructor only forwards the reason to
 * JMSException and writes trace entry and exit records, and the protected constructor supports
 * .NET deserialization.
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
	[java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
	public class MulticastPacketLossException : javax.jms.JMSException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 27, 105, 103, 186, 103, 146 })]
		public MulticastPacketLossException(string reason)
			: base(reason)
		{
			// Entry and exit are each gated on Trace.isOn, so with tracing disabled the
			// constructor costs only two checks and allocates no argument array.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MulticastPacketLossException", "<init>(String)", new object[] { reason });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MulticastPacketLossException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[] { 159, 188, 103, 187 })]
		static MulticastPacketLossException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MulticastPacketLossException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MulticastPacketLossException.java");
			}
		}

		[HideFromJava]
		protected MulticastPacketLossException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		// Java serialization identity for the class; keep it unchanged so instances written
		// earlier still deserialize.
		private const long serialVersionUID = 4460876375653130747L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
