/*
 * Declares callbacks that tell a listener when a Component is registered or unregistered. Both
 * take the affected Component and return nothing.
 */
using System;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.componentmanager;
using IKVM.Attributes;

namespace com.ibm.msg.client.commonservices.componentmanager
{
    public interface ComponentListener {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/componentmanager/ComponentListener.java";
	void componentRegistered(Component component);
	/// <summary>
	/// Takes the same Component type as componentRegistered, so a listener can pair the two calls
	/// by the object passed.
	/// </summary>
	void componentUnregistered(Component component);
    }
}
