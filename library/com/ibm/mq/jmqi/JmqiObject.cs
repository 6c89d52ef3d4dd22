/*
 * Base class that gives each subclass the environment it was built with and that environment's
 * flight recorder. Subclasses must call the constructor that takes an environment, because the
 * parameterless one always throws NotSerializableException.
 */
using System;
using IKVM.Attributes;
using com.ibm.mq.jmqi.monitoring;

namespace com.ibm.mq.jmqi
{
    public abstract class JmqiObject : java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiObject.java";
        public static int COMP_JM = 59;
        public static int COMP_JN = 60;
        public static int COMP_JO = 61;
        /// <summary>
        /// Read once from env in the constructor and not refreshed afterwards.
        /// </summary>
        protected internal FlightRecorder flightRecorder;
        protected internal JmqiEnvironment env;
        
        [LineNumberTable(new byte[] { 16, 104, 103, 108 })]
        protected internal JmqiObject(JmqiEnvironment env)
        {
            this.env = env;
            // A null env makes this call throw, so no instance is created without an environment.
            flightRecorder = env.getFlightRecorder();
        }
        
        [Throws(new string[] { "java.io.NotSerializableException" })]
        [LineNumberTable(new byte[] { 26, 102 })]
        protected internal JmqiObject()
        {
            // Throwing here means env and flightRecorder can never be left unset.
            throw new java.io.NotSerializableException();
        }
    }
}
