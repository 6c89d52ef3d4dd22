/*
 * Supplies named string settings to the JMQI layer by implementing its property-handler interface
 * on top of the shared common-services property store. Each lookup registers the name with the
 * store, passing null as the second argument, and then reads the same name back as a string. A
 * static initializer writes the SCCS identifier to trace.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using j = java.@lang;

namespace com.ibm.msg.client.wmq.common.@internal
{
    [Implements(new string[] { "com.ibm.mq.jmqi.JmqiPropertyHandler" })]
    public class WMQPropertyHandler : j.Object, com.ibm.mq.jmqi.JmqiPropertyHandler
    {
        [LineNumberTable(new byte[] { 159, 179, 103, 187 })]
        static WMQPropertyHandler()
        {
            // The identifier is written only if tracing is already on when the class is first
            // initialized, so turning trace on later does not write it.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.WMQPropertyHandler", "static", "SCCS id", sccsid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(35)]
        public WMQPropertyHandler() {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] { 16, 167, 135 })]
        public virtual string getProperty(string name)
        {
            // Registration happens before the read, and a JMSException may be thrown from either
            // call.
            com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(name, null);
            return com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void wd()
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // This is the value that the static constructor writes to trace.
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQPropertyHandler.java";
    }
}
