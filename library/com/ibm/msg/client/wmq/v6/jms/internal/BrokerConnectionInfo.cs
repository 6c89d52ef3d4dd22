/*
 * Keeps a queue manager name, a control queue name and a stream queue name together in fields that
 * other code in this namespace can read. Both the constructor and the class initializer report to
 * the trace facility, but only while tracing is switched on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;


namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[Modifiers(Modifiers.Super)]
	public sealed class BrokerConnectionInfo : java.lang.Object
	{
		/// <summary>
		/// The body is empty, but calling it makes the static constructor below run first, because
		/// the class declares an explicit static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			25, 232, 51, 135, 103, 231, 75, 103, 
			191, 3, 103, 103, 103, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BrokerConnectionInfo(string queueManagerName, string controlQueue, string streamQueue)
		{
			// The arguments are stored only after the entry trace, and a null argument leaves its
			// field null.
			this.controlQ = null;
			this.qmName = null;
			this.streamQ = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The arguments are traced in the order queue manager, control queue, stream
				// queue.
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.BrokerConnectionInfo", "<init>(String,String,String)", new object[]
				{
					queueManagerName,
					controlQueue,
					streamQueue
				});
			}
			this.qmName = queueManagerName;
			this.controlQ = controlQueue;
			this.streamQ = streamQueue;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.BrokerConnectionInfo", "<init>(String,String,String)");
			}
		}

		internal string controlQ;

		internal string qmName;

		internal string streamQ;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/BrokerConnectionInfo.java";

		[LineNumberTable(new byte[] { 159, 184, 103, 187 })]
		static BrokerConnectionInfo()
		{
			// Logs the sccsid once, when the class initializes, and only if tracing is on at that
			// moment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.BrokerConnectionInfo", "static", "SCCS id", sccsid);
			}
		}
	}
}
