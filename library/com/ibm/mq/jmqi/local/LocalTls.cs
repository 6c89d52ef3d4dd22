/*
 * Holds per-thread scratch state for the local binding: several byte buffers, a cached MQMD and
 * MQGMO, and a size-check flag, all null or false until some caller fills them in. It extends
 * JmqiComponentTls and only adds fields. Its static constructor calls Placeholder on the base
 * class first and then traces the id.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
    public class LocalTls : com.ibm.mq.jmqi.system.JmqiComponentTls
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalTls.java";
        internal byte[] rxpbBuf;

        internal byte[] descBuf;

        internal byte[] lpiOptBuf;

        internal byte[] optBuf;

        internal byte[] mqmdBuf;

        /// <summary>
        /// Both cached structures start null, so a user must create them before it reads them.
        /// </summary>
        public MQMD mqmd = null;

        public MQGMO mqgmo = null;

        /// <summary>
        /// This is false on a new instance, and no code in this class ever sets it.
        /// </summary>
        public bool alreadyCheckSize = false;

        public static void InitTlsMarker()
        {
        }

        public LocalTls()
        {
        }

        static LocalTls()
        {
            com.ibm.mq.jmqi.system.JmqiComponentTls.Placeholder();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalTls", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalTls.java");
            }
        }
    }
}
