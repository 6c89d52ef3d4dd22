/*
 * Declares one security callback. The implementer gets an MQCXP (exit parameters), an MQCD
 * (channel definition) and a byte buffer, and returns a byte buffer. The shape matches the send
 * and receive exit interfaces; only the interface and method names differ.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.exits
{
    public interface WMQSecurityExit
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSecurityExit.java";
        /// <summary>
        /// The result is returned rather than written into the given buffer, so an implementation
        /// may return a new buffer of another size.
        /// </summary>
        java.nio.ByteBuffer channelSecurityExit(MQCXP mqcxp, MQCD mqcd, java.nio.ByteBuffer buffer);
        /// <summary>
        /// Holds copies of the interface's two constants in a class marked HideFromJava.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSecurityExit.java";
        }
    }
}
