/*
 * Pairs a name with an MQQueueManager and prints them as the name, then "::", then the manager.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;


namespace com.ibm.mq
{
    /*
	 * This class implements QMElt.
	 */
    [Modifiers(Modifiers.Super)]
    [SourceFile("MQQueueManagerFactory.java")]
    internal sealed class QMElt : java.lang.Object
    {
        internal string name;
        internal MQQueueManager mgr;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public QMElt(string name, MQQueueManager mgr)
        {
            // The fields are set to null and then immediately overwritten, so they end up holding
            // the arguments.
            this.name = null;
            this.mgr = null;
            this.name = name;
            this.mgr = mgr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // A null name or manager is appended as the text "null".
            return new java.lang.StringBuilder().append(name).append("::").append(mgr).toString();
        }

        /// <summary>
        /// Traces a fixed identifier once per class load, only when tracing is enabled.
        /// </summary>
        static QMElt()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.QMElt", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQQueueManagerFactory.java");
            }
        }
    }
}
