/*
 * Declares a one-method callback for common services code. It passes no arguments and returns
 * nothing, so a listener must reach any services it needs by other means.
 */
using System;
using com.ibm.mq.jmqi.system;

namespace com.ibm.msg.client.commonservices
{
    public interface CSIListener {
	// Used by SCCS "what" command.
	const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/CSIListener.java";
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	// Invoked when common services are ready for use
	void onCSIInitialize();
    }
}
