/*
 * Declares helpers that act through a queue-manager connection: inqQmgrDlq, inqQmgrCcsid,
 * inqQueueType and two queue-resolution inquiries, a queue existence check, a put to an error
 * queue and a message get. Every member except copyGetMsgOpts takes an Hconn handle as its first
 * argument.
 */
using java.io;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.service
{
    public interface EseMQService
    {
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/EseMQService.java";
        }

        com.ibm.mq.jmqi.MQGMO copyGetMsgOpts(com.ibm.mq.jmqi.MQGMO mqgmo);

        /// <summary>
        /// These methods report failure through EseMQException; copyGetMsgOpts and getMessage
        /// declare no exception.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        string inqQmgrDlq(com.ibm.mq.jmqi.handles.Hconn h);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        void putInErrorq(com.ibm.mq.jmqi.handles.Hconn h, string str1, string str2, string str3, string str4, com.ibm.mq.jmqi.MQMD mqmd, bool b, java.nio.ByteBuffer bb, int i);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        void checkQueueExists(com.ibm.mq.jmqi.handles.Hconn h, string str, com.ibm.mq.jmqi.handles.Pint p1, com.ibm.mq.jmqi.handles.Pint p2);

        /// <summary>
        /// Returns the CCSID as a long, while inqQueueType returns an int.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        long inqQmgrCcsid(com.ibm.mq.jmqi.handles.Hconn h);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        int inqQueueType(com.ibm.mq.jmqi.handles.Hconn h, string str);

        /// <summary>
        /// There are two resolution variants, and both return a string array. This one takes two
        /// ints, two strings and a flag, while inqResolveQueue2 takes two strings and one int.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        string[] inqResolveQueue(com.ibm.mq.jmqi.handles.Hconn h, int i1, string str1, string str2, int i2, bool b);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        string[] inqResolveQueue2(com.ibm.mq.jmqi.handles.Hconn h, string str1, string str2, int i);

        /// <summary>
        /// Takes a connection handle, an object handle, a descriptor, get options, two ints, a
        /// ByteBuffer and three Pint arguments, and returns a ByteBuffer. It declares no exception.
        /// </summary>
        java.nio.ByteBuffer getMessage(com.ibm.mq.jmqi.handles.Hconn h1, com.ibm.mq.jmqi.handles.Hobj h2, com.ibm.mq.jmqi.MQMD mqmd, com.ibm.mq.jmqi.MQGMO mqgmo, int i1, int i2, java.nio.ByteBuffer bb, com.ibm.mq.jmqi.handles.Pint p1, com.ibm.mq.jmqi.handles.Pint p2, com.ibm.mq.jmqi.handles.Pint p3);
    }
}
