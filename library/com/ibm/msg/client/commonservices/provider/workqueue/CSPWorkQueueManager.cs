/*
 * Defines the contract for a manager that accepts work items with an int priority and runs them on
 * a thread pool. The pool can be filled, emptied and sized, and start, pause and close control the
 * manager's running state. Every method is marked as able to raise CSIException, so Java callers
 * must handle that checked exception on each call.
 */
namespace com.ibm.msg.client.commonservices.provider.workqueue
{
	
	public interface CSPWorkQueueManager
	{
		
		// Interface methods:
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		void enqueueItem(com.ibm.msg.client.commonservices.workqueue.WorkQueueItem item, int priority);
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		int fillThreadPool();
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		int emptyThreadPool();
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		int getCurrentThreadPoolSize();
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		void start();
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		void pause();
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.CSIException" })]
		void close();
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/workqueue/CSPWorkQueueManager.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager.sccsid;
		}
	}
}
