/*
 * Serves as a value key of an index and a version. It overrides hashCode and equals so that two
 * separate instances with the same pair are treated as the same key by Java-style hash maps and
 * sets.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal
{
    public class MqStructureKey : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructureKey.java";
        private int index;

        private int version;

        public static void InitStructureKeyMarker()
        {
        }

        public MqStructureKey(JmqiEnvironment env, int index, int version)
            : base(env)
        {
            this.index = index;
            this.version = version;
        }
        /// <summary>
        /// Computes 31*index + 37*version. For example, index 2 with version 1 gives 62+37 = 99.
        /// Different pairs can share a hash: (37,0) and (0,31) both give 1147, and equals tells
        /// them apart. Large values wrap around, but equal keys still get equal hashes.
        /// </summary>
        public override int hashCode()
        {
            int num = 0;
            num = num + 31 * index;
            return num + 37 * version;
        }
        /// <summary>
        /// Returns true only for a non-null MqStructureKey, including a subclass instance, with the
        /// same index and version. The environment is not compared.
        /// </summary>
        public override bool equals(object obj)
        {
            int num = 0;
            if (obj != null && obj is MqStructureKey)
            {
                MqStructureKey mqStructureKey = (MqStructureKey)obj;
                if (mqStructureKey.index == index && mqStructureKey.version == version)
                {
                    num = 1;
                }
            }
            return num != 0;
        }

        static MqStructureKey()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.MqStructureKey", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructureKey.java");
            }
        }
    }
}
