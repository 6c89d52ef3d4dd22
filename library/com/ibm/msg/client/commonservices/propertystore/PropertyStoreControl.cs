/*
 * Declares a control surface over stored properties. It has two read calls that render properties
 * as strings, one for all properties and one for a single name, and one write call that takes a
 * name and an untyped Object value.
 */
using System;
using com.ibm.msg.client.commonservices.componentmanager;

namespace com.ibm.msg.client.commonservices.propertystore
{
    public interface PropertyStoreControl {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/propertystore/PropertyStoreControl.java";
	String viewAllProperties();
	String viewProperty(String name);
	void setProperty(String name, Object value);
    }
}
