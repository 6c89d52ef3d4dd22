/*
 * Wraps an MQQueueManager supplied at construction and forwards honourRRS calls to it unchanged.
 * When tracing is on, it adds trace entry, data and exit records around each step. The class keeps
 * no state beyond that one reference, so all behaviour of honourRRS comes from the wrapped
 * manager.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	public class MQRRSQueueManager : java.lang.Object
	{
		public MQRRSQueueManager(MQQueueManager qmgr)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQRRSQueueManager", "<init>(MQQueueManager)", new object[]
				{
					qmgr
				});
			}
			// The reference is stored as given, with no null check, so a null argument only
			// surfaces as an exception when honourRRS is first called.
			this.qmgr = qmgr;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQRRSQueueManager", "<init>(MQQueueManager)");
			}
		}
		public virtual void honourRRS()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQRRSQueueManager", "honourRRS()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "honourRRS() - passing through to MQQueueManager", null);
			}
			// Any exception from the wrapped manager propagates out of this method, so the exit
			// trace record is skipped in that case.
			this.qmgr.honourRRS();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQRRSQueueManager", "honourRRS()");
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQRRSQueueManager.java";
		private MQQueueManager qmgr;
		/// <summary>
		/// Runs once on first use of the class and, if tracing is on at that moment, records the
		/// sccsid value.
		/// </summary>
		static MQRRSQueueManager()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQRRSQueueManager", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQRRSQueueManager.java");
			}
		}
	}
}
