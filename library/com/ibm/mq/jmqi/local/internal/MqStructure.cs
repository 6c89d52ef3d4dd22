/*
 * Describes a structure by four values fixed at construction: an index, a name, a version and a
 * size. The fields are private and only the constructor assigns them. The virtual getters return
 * them unchanged and, when trace is on, first write the value to trace. The static constructor
 * writes the class's identification string to trace once, if trace is on when the class loads.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal
{
    public class MqStructure : JmqiObject
    {
        /// <summary>
        /// A licence notice constant; nothing in this class reads it.
        /// </summary>
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// An identification string; the static constructor writes the same text to trace.
        /// </summary>
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructure.java";
        private int index;

        private string name;

        private int version;

        private int size;

        /// <summary>
        /// The body is empty; calling it forces the static constructor to run.
        /// </summary>
        public static void InitStructureMarker()
        {
        }

        /// <summary>
        /// Stores the arguments without checks, so a null name or a negative size is kept as given.
        /// </summary>
        public MqStructure(JmqiEnvironment env, int index, string name, int version, int size)
            : base(env)
        {
            this.index = index;
            this.name = name;
            this.version = version;
            this.size = size;
        }
        /// <summary>
        /// The Integer.valueOf boxing for trace happens only when trace is on. The returned value
        /// is the plain stored size either way, and the other getters follow the same pattern.
        /// </summary>
        public virtual int getSize()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getSize()", "getter", java.lang.Integer.valueOf(size));
            }
            return size;
        }
        public virtual int getIndex()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getIndex()", "getter", java.lang.Integer.valueOf(index));
            }
            return index;
        }
        public virtual string getName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getName()", "getter", name);
            }
            return name;
        }
        public virtual int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getVersion()", "getter", java.lang.Integer.valueOf(version));
            }
            return version;
        }

        /// <summary>
        /// Trace is checked once, at class load, so switching trace on later never writes this
        /// line.
        /// </summary>
        static MqStructure()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.MqStructure", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructure.java");
            }
        }
    }
}
