/*
 * Wraps an MQQueueManager so that honourRRS can be called on it through a separate object. The
 * call is forwarded unchanged, and entry and exit are written to the trace when tracing is on. The
 * wrapped manager is fixed at construction, and the base class is built from the environment
 * returned by MQSESSION.getJmqiEnv().
 */
namespace com.ibm.mq
{
	using com.ibm.mq.jmqi;

	public class MQRRSQueueManager : com.ibm.mq.jmqi.JmqiObject
	{
		internal new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQRRSQueueManager.java";
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// The queue manager that every honourRRS call goes to; only the constructor sets it, and
		/// it is not checked for null there.
		/// </summary>
		private com.ibm.mq.MQQueueManager qmgr;
		public MQRRSQueueManager(com.ibm.mq.MQQueueManager qmgr) : base(MQSESSION.getJmqiEnv())
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQRRSQueueManager", "<init>(MQQueueManager)", new object[]
	{
		qmgr
	});
			}
			this.qmgr = qmgr;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQRRSQueueManager", "<init>(MQQueueManager)");
			}
		}
		public virtual void honourRRS()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQRRSQueueManager", "honourRRS()");
			}
			// Pure delegation with no result or state kept here; an exception from the wrapped
			// manager propagates and skips the exit trace.
			qmgr.honourRRS();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQRRSQueueManager", "honourRRS()");
			}
		}
		/// <summary>
		/// Runs once when the type is initialised and logs sccsid only if tracing is already on at
		/// that moment.
		/// </summary>
		static MQRRSQueueManager()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQRRSQueueManager", "static", "SCCS id", sccsid);
			}
		}
	}
}
