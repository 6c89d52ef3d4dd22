/*
 * Holds one destination of a distribution list, namely a queue manager name, a queue name and a
 * completion and reason code pair, plus links to the neighbouring items. The owning list's
 * constructor sets the links through the protected internal setters, and callers walk the chain
 * with the two getters. A new item starts with empty names, OK/none codes and no links.
 */
namespace com.ibm.mq
{
	public class MQDistributionListItem : MQMessageTracker
	{
		internal static readonly string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQDistributionListItem.java";
		internal static readonly string copyright_notice = "Licensed Materials - Property of Example Vendor 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Vendor Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Vendor Corp.";
		public string queueManagerName;
		public string queueName;
		public int completionCode;
		public int reasonCode;
		/// <summary>
		/// Null for the last item in a list, and for an item that has not been added to one.
		/// </summary>
		private MQDistributionListItem next;
		private MQDistributionListItem prev;
		/// <summary>
		/// Sets only this side of the link, with no check; the list constructor calls both setters
		/// so the links match in both directions.
		/// </summary>
		protected internal virtual void setPreviousDistributedItem(MQDistributionListItem item)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionListItem", "setPreviousDistributedItem(MQDistributionListItem)", "setter", item);
			}
			prev = item;
		}
		protected internal virtual void setNextDistributedItem(MQDistributionListItem item)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionListItem", "setNextDistributedItem(MQDistributionListItem)", "setter", item);
			}
			// Replaces any earlier link, so reusing an item in a second list overwrites the
			// neighbour links it got from the first.
			next = item;
		}
		public MQDistributionListItem()
		{
			queueManagerName = "";
			queueName = "";
			completionCode = com.ibm.mq.MQException.MQCC_OK;
			reasonCode = com.ibm.mq.MQException.MQRC_NONE;
			next = null;
			prev = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQDistributionListItem", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionListItem", "<init>()");
			}
		}
		/// <summary>
		/// Returns null at the end of the chain; walking stops there.
		/// </summary>
		public virtual com.ibm.mq.MQDistributionListItem getNextDistributedItem()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionListItem", "getNextDistributedItem()", "getter", next);
			}
			return next;
		}
		public virtual com.ibm.mq.MQDistributionListItem getPreviousDistributedItem()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionListItem", "getPreviousDistributedItem()", "getter", prev);
			}
			return prev;
		}
		static MQDistributionListItem()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQDistributionListItem", "static", "SCCS id", com.ibm.mq.MQDistributionListItem.sccsid);
			}
		}
	}
}
