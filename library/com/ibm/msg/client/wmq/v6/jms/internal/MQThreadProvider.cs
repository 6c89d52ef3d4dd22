/*
 * Hands each Runnable it receives to the shared work queue for later execution, meeting the
 * ThreadProvider contract. The class keeps no instance state, and its constructor only traces
 * entry and exit. Each schedule call passes its Runnable straight to WorkQueueManager.enqueue. A
 * failure to enqueue is recorded through Trace.ffst rather than raised, so schedule returns
 * normally either way.
 */
using System;
using com.ibm.disthub2.client;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using java.util;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/*
	 * DESCRIPTION
	 *   This class implements the ThreadProvider interface of the PSE.
	 *   It provides the ability to schedule execution of Runnable objects
	 *   on the work queue manager.
	 */

	public class MQThreadProvider : object, ThreadProvider
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQThreadProvider.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Traces the sccsid once, when the type is first used, and only if tracing is on at that
		/// moment.
		/// </summary>
		static MQThreadProvider()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider", "static", "SCCS id", sccsid);
			}
		}

		// -----------------------------------------------------------------------
		// PSE Methods
		// -----------------------------------------------------------------------

		// Default constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MQThreadProvider() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider","<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider", "<init>()");
			}
		}

		// Schedules a Runnable object for execution on a thread pool.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void schedule(java.lang.Runnable runnable)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider", "schedule(Runnable)", new object[]
				{
					runnable
				});
			}
			try
			{
				// Only the Runnable varies between calls; the other two arguments are fixed, so
				// every task is enqueued the same way.
				WorkQueueManager.enqueue(runnable, 0, true);
			}
			catch (com.ibm.msg.client.commonservices.CSIException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider", "schedule(Runnable)", ex);
				}
				// The exception is not rethrown. It is stored under the key "exception" and passed
				// to Trace.ffst, so the caller cannot tell from schedule that enqueueing failed.
				HashMap hashMap = new HashMap();
				hashMap.put("exception", ex);
				Trace.ffst(this, "schedule()", "XO00B001", hashMap, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQThreadProvider", "schedule(Runnable)");
			}
			return;
		}
	}
}
