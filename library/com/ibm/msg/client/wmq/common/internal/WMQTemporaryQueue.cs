/*
 * Represents a temporary queue destination bound to the connection it was created with. The
 * constructor leaves all setup to WMQDestination, passing true and 1 along with the name,
 * connection and properties, and only adds entry and exit tracing. checkAccess later compares a
 * caller's connection against that stored one and throws a JMSException for any other, so only the
 * owning connection can use the queue.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.common.@internal
{
    [Serializable]
    public class WMQTemporaryQueue : WMQDestination
    {
        private const long serialVersionUID = 4559670524300336080L;
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 23, 109, 103, 255, 3, 69, 103, 178 })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public WMQTemporaryQueue(string name, ProviderConnection connection, JmsPropertyContext props)
            : base(true, 1, name, connection, props)
        {
            // Each trace call is guarded by Trace.isOn, so the argument array is built only when
            // tracing is on. Entry and exit bracket an otherwise empty body.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQTemporaryQueue", "<init>(String,ProviderConnection,JmsPropertyContext)", new object[3]
                {
                     name,
                     connection,
                     props
                });

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTemporaryQueue", "<init>(String,ProviderConnection,JmsPropertyContext)");

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 46, 105, 102, 114, 145, 135 })]
        public override void checkAccess(WMQCommonConnection connection)
        {
            // This compares references, so only the very same connection object passes. A
            // different instance fails, and so does null while a connection is stored.
            if (connection != this.connection)
            {
                // The map supplies the destination name as the insert for the localized JMSCMQ0003
                // message.
                HashMap hashMap = new HashMap();
                hashMap.put("XMSC_DESTINATION_NAME", this.getName());
                JMSException ex = (JMSException)(object)NLSServices.createException("JMSCMQ0003", hashMap);
                throw ex;
            }
        }

        static WMQTemporaryQueue()
        {
            clinit();
        }

        private static void clinit()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.common.internal.WMQTemporaryQueue", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQTemporaryQueue.java");
        }

        /// <summary>
        /// This is the deserialization constructor. The base restores all state, since this class
        /// declares no instance fields.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected WMQTemporaryQueue(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
    }
}
