/*
 * Declares a factory whose getThreadPool hands out the JmqiThreadPool that tasks are queued on;
 * unlike enqueue on the pool, getThreadPool declares no checked exception.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi
{
    public interface JmqiThreadPoolFactory
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPoolFactory.java";
        /// <summary>
        /// Whether each call returns the same pool or a new one is left to the implementation.
        /// </summary>
        JmqiThreadPool getThreadPool();
        /// <summary>
        /// Same constants as the interface, repeated as static fields and hidden from the Java
        /// side.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPoolFactory.java";
        }
    }
}
