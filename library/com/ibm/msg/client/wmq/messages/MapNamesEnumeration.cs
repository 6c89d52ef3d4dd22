/*
 * Presents an iterator as a java.util.Enumeration: hasMoreElements forwards to hasNext and
 * nextElement to next, with entry and exit trace records around each call when tracing is on.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.messages;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.messages
{
    /// <summary>
    /// The enumeration keeps no position of its own, so anything else that advances the same
    /// iterator also advances this enumeration.
    /// </summary>
    internal sealed class MapNamesEnumeration : java.lang.Object, java.util.Enumeration
    {
        internal java.util.Iterator iter;

        internal com.ibm.msg.client.wmq.messages.TransientMapMessage _this;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MapNamesEnumeration(com.ibm.msg.client.wmq.messages.TransientMapMessage message, java.util.Iterator iter)
        {
            this._this = message;
            this.iter = iter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasMoreElements()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "hasMoreElements()");
            }
            // The result goes into a local so it can be traced on exit and then returned.
            bool flag = iter.hasNext();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.null", "hasMoreElements()", java.lang.Boolean.valueOf(flag));
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object nextElement()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "nextElement()");
            }
            // When the iterator is exhausted, whatever next() throws passes straight to the
            // caller, and the exit trace is skipped.
            object element = iter.next();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.null", "nextElement()", element);
            }
            return element;
        }
    }
}
