/*
 * Groups six provider services, one accessor each: trace, log, work queue, NLS, command manager
 * and property store. The CSPLog, CSPNLSServices and CSPCommandManager types returned here are
 * declared alongside this interface. A caller holding one CSPCommonServices reaches all six
 * through it.
 */
using System;
using com.ibm.msg.client.commonservices.provider;
using com.ibm.msg.client.commonservices.provider.trace;
using com.ibm.msg.client.commonservices.provider.log;
using com.ibm.msg.client.commonservices.provider.workqueue;
using com.ibm.msg.client.commonservices.provider.nls;
using com.ibm.msg.client.commonservices.provider.commandmanager;
using com.ibm.msg.client.commonservices.provider.propertystore;

namespace com.ibm.msg.client.commonservices.provider
{
    public interface CSPCommonServices {
        const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/CSPCommonServices.java";
	/// <summary>
	/// The accessors take no arguments, so the implementation, not the caller, fixes which service
	/// instance comes back.
	/// </summary>
	CSPTrace getTrace();
	CSPLog getLog();
	CSPWorkQueueManager getWorkQueueManager();
	CSPNLSServices getNLSServices();
	CSPCommandManager getCommandManager();
	CSPPropertyStore getPropertyStore();
    }
}
