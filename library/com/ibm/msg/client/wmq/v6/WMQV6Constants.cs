namespace com.ibm.msg.client.wmq.v6 {
	using CommonConstants = com.ibm.msg.client.wmq.common.CommonConstants;

	/// <summary>
	/// This interface provides the constants that are common to the WMQConnection and the WMQSession.
	/// </summary>
	public interface WMQV6Constants : CommonConstants ,com.ibm.msg.client.jms.JmsConstants {
		/// <summary>
		/// Adds no members of its own; it gathers the common and JMS constants under one name for
		/// the connection and the session.
		/// </summary>
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/WMQV6Constants.java";
	}

}
