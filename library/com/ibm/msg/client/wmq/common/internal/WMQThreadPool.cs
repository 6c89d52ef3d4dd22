/*
 * Adapts the shared work queue to the JMQI thread-pool interface. Each job given to enqueue is
 * passed straight to the static WorkQueueManager, so this pool holds no threads or job list of its
 * own. The environment supplied at construction is used only when that hand-off fails, to build
 * the JmqiException thrown back to the caller. Trace calls wrap each step when tracing is enabled.
 */
using System;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.commonservices;
using com.ibm.mq.jmqi;

namespace com.ibm.msg.client.wmq.common.@internal
{
	[Implements(new string[] { "com.ibm.mq.jmqi.JmqiThreadPool" })]
	public class WMQThreadPool : java.lang.Object, JmqiThreadPool
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQThreadPool.java";

		// Stored as given with no null check, and read only in the failure path of enqueue.
		internal JmqiEnvironment env;

		[LineNumberTable(new byte[] { 16, 104, 103, 186, 103, 103, 178 })]
		public WMQThreadPool(JmqiEnvironment env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "<init>(JmqiEnvironment)", new object[1] { env });
			}
			this.env = env;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "<init>(JmqiEnvironment)");
			}
		}

		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[]
		{
			36, 103, 218, 249, 89, 229, 41, 97, 103, 177,
			103, 107, 135, 110, 110, 110, 110, 179, 159, 1,
			103, 178, 136, 103, 176
		})]
		public virtual void enqueue(java.lang.Runnable job)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "enqueue(Runnable)", new object[1] { job });
			}
			try
			{
				WorkQueueManager.enqueue(job);
			}
			catch (CSIException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "enqueue(Runnable)", exception);
				}
				// The same completion and reason code objects go into the diagnostic map and into
				// the thrown exception, so the first-failure record and the caller see matching
				// values.
				java.lang.Integer integer = java.lang.Integer.valueOf(2);
				java.lang.Integer integer2 = java.lang.Integer.valueOf(2195);
				java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("CompCode", integer);
				hashMap.put("Reason", integer2);
				hashMap.put("job", job);
				hashMap.put("exception", exception);
				// The first-failure record is written before the exception is built, and it
				// carries both the rejected job and the original CSIException.
				Trace.ffst(this, "enqueue(Runnable)", "XN009001", hashMap, null);
				// The CSIException becomes the cause, so the underlying work-queue failure still
				// reaches the caller.
				JmqiException ex2 = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, integer.intValue(), integer2.intValue(), exception);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "enqueue(Runnable)", ex2);
				}
				throw ex2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "enqueue(Runnable)");
			}
		}

		[LineNumberTable(new byte[] { 159, 182, 103, 187 })]
		static WMQThreadPool()
		{
			// Runs once, when the type is first used, and records the sccsid only if tracing is
			// already on at that moment.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.WMQThreadPool", "static", "SCCS id", sccsid);
			}
		}
	}
}
