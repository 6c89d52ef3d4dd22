using System;
namespace com.ibm.msg.client.commonservices.trace
{
    /// <summary>
    /// An object implementing the TraceControl interface can be returned
    /// by calling Trace->getTraceControl() if tracing is enabled. The
    /// client may use it to set up filtering to limit the scope of trace
    /// generated.
    /// </summary>
    public class TraceControlImpl : java.lang.Object, TraceControl
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceControlImpl.java";

        public TraceControlImpl()
        {
        }

        /// <summary>
        /// Reads the shared Trace switch, so it reflects changes made through any other route as
        /// well as this object.
        /// </summary>
        public virtual bool isOn()
        {
            return Trace.isOn;
        }

        /// <summary>
        /// Every instance forwards to static Trace state. Switching tracing through one control
        /// affects all callers in the process.
        /// </summary>
        public virtual void setOn()
        {
            Trace.setOn(true);
        }

        public virtual void setOff()
        {
            Trace.setOn(false);
        }

        /// <summary>
        /// Package filtering is kept by Trace, not by this object, so filters persist beyond this
        /// instance.
        /// </summary>
        public virtual void includePackage(string packageName)
        {
            Trace.includePackage(packageName);
        }

        public virtual void excludePackage(string packageName)
        {
            Trace.excludePackage(packageName);
        }
    }
}
