/*
 * Hooks the disconnect call. Nothing happens before it. Afterwards, the shared container's context
 * for the disconnected handle is dropped, along with any temporary-queue records that handle owns,
 * between trace entry and exit records.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;
using java.util;
using IKVM.Attributes;

namespace com.ibm.mq.ese.intercept
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[ImplementsAttribute(new string[] {
	"com.ibm.mq.ese.intercept.JmqiDiscInterceptor"})]
	public class JmqiDiscInterceptorImpl : AbstractJmqiInterceptor, JmqiDiscInterceptor, JmqiInterceptor
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright Example Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiDiscInterceptorImpl.java";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		// No work is needed before the disconnect runs.
		public virtual void beforeMQDISC(Phconn phconn, Pint cc, Pint rc)
		{
		}

		[LineNumberTable(new byte[] { 12, 103, 255, 8, 69, 109, 99, 179, 103, 223, 10 })]
		public virtual void afterMQDISC(Hconn disconnectedHconn, Phconn phconn, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiDiscInterceptorImpl", "afterMQDISC(Hconn, Phconn, Pint, Pint)", new object[]
				{
					disconnectedHconn,
					phconn,
					cc,
					rc
				});
			}
			// The context is removed first because its queue manager name forms part of every
			// temporary-queue key; if no context was registered for the handle, temporary-queue
			// cleanup is skipped.
			ConnectionContext connectionContext = contextContainer.removeContext(disconnectedHconn);
			if (connectionContext != null)
			{
				contextContainer.removeAllTempQinfos(disconnectedHconn, connectionContext.getQmgrName());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiDiscInterceptorImpl", "afterMQDISC(Hconn, Phconn, Pint, Pint)", new object[]
				{
					disconnectedHconn,
					phconn,
					cc,
					rc
				});
			}
		}

		static JmqiDiscInterceptorImpl()
		{
			// Makes sure the base class's statics are initialized before this type's static trace
			// output runs.
			AbstractJmqiInterceptor.EnsureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.JmqiDiscInterceptorImpl", "static", "SCCS id", sccsid);
			}
		}
	}
}
