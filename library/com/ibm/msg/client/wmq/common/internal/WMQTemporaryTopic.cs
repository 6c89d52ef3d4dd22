/*
 * Represents a temporary topic destination built like the temporary queue, except that it passes 2
 * instead of 1 as the second WMQDestination constructor argument. Its constructor only adds entry
 * and exit tracing around that base setup. It does not override checkAccess, so connection checks
 * follow the inherited behaviour.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.common.@internal
{
    [Serializable]
    public class WMQTemporaryTopic : WMQDestination
    {
        private const long serialVersionUID = -1319373669255084239L;
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 18, 109, 103, 255, 3, 69, 103, 178 })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public WMQTemporaryTopic(string name, ProviderConnection connection, JmsPropertyContext props)
            : base(true, 2, name, connection, props)
        {
            // Both trace calls are guarded by Trace.isOn, so nothing is allocated or logged when
            // tracing is off.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQTemporaryTopic", "<init>(String,ProviderConnection,JmsPropertyContext)", new object[3]
                {
                     name,
                     connection,
                     props
                });

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTemporaryTopic", "<init>(String,ProviderConnection,JmsPropertyContext)");

        }

        /// <summary>
        /// Runs once, on first use of the class, and delegates to clinit. That logs the identifier
        /// string only if tracing is already on at that moment.
        /// </summary>
        static WMQTemporaryTopic()
        {
            clinit();
        }

        // Runs the class initialiser; subclasses' static constructors call it first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void wg()
        {
        }

        private static void clinit()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.common.internal.WMQTemporaryTopic", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQTemporaryTopic.java");
        }

        /// <summary>
        /// This is the deserialization constructor. All state is restored by the base, as this
        /// class declares no instance fields.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected WMQTemporaryTopic(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
    }
}
