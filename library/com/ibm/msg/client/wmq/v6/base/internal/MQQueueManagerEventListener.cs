namespace com.ibm.msg.client.wmq.v6.@base.@internal {

	/// <summary>
	/// An interface that describes an event listener that receives callbacks from 
	/// an MQQueueManager instance.  When subscribing to events on a queue manager, 
	/// it is expected that the subscription code will add itself as a listener of
	/// this type to the queue manager it is subscribing for.
	/// Note: This interface has been created with 1:Many cardinality in mind.
	/// Only onConnectionBrokenException is defined for now; others can be added
	/// in the future if required.
	/// 
	/// @since 0.1
	/// </summary>
	public interface MQQueueManagerEventListener {
		/// <summary>
		/// One queue manager may have many listeners; each registers itself when it subscribes.
		/// </summary>
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// After onConnectionBrokenException no further callbacks come for that queue manager, so a
		/// listener should release its state for it there.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQQueueManagerEventListener.java";

		/// <summary>
		/// Defines the behaviour that an implementation must provide when a Connection Broken
		/// Exception is received by the recipient of an MQQueueManager's events.
		/// The event can be used to notify an interested party that they
		/// will no longer receive any further callbacks for this queue manager.
		/// </summary>
		/// <param name="mqe">
		///                   the broken connection exception </param>
		/// <param name="mqqm">
		///                   Queue Manager
		/// @since 0.1 </param>
		void onConnectionBrokenException(MQQueueManager mqqm, com.ibm.mq.MQException mqe);
	}

}
