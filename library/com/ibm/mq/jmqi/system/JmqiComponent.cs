/*
 * Declares a contract for components that create a JmqiComponentTls object on request and report a
 * name as a string. It holds no state and fixes no order in which the two calls must be made.
 */
using System;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.provider;
using com.ibm.msg.client.commonservices.provider.log;
using java.util;
using com.ibm.msg.client.commonservices.provider.propertystore;

namespace com.ibm.mq.jmqi.system
{
    public interface JmqiComponent
    {

        /// <summary>
        /// C# interface constants are static, so code reads this through the interface name; it is
        /// not inherited into the scope of an implementing class.
        /// </summary>
        const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiComponent.java";
        JmqiComponentTls newTlsObject();
        String getJmqiComponentName();

    }
}
