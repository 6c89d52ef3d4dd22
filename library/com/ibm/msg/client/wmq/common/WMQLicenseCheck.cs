/*
 * Declares one capability query that implementers answer with a boolean saying whether client XA
 * is enabled; it holds no state and needs no call order.
 */
namespace com.ibm.msg.client.wmq.common {
	public interface WMQLicenseCheck {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQLicenseCheck.java";

		bool isClientXAEnabled();
	}

}
