/*
 * Sets the tracer's logger to the given level inside a PrivilegedAction, returning null because
 * there is no result.
 */
using java.lang;
using java.security;
using java.util.logging;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
    internal sealed class TraceLevelSetter : Object, PrivilegedAction
    {
        public object run()
        {
            DefaultTracer.getLogger(this.Tracer).setLevel(this.Level);
            return null;
        }

        internal TraceLevelSetter(DefaultTracer defaultTracer, Level level)
        {
            this.Tracer = defaultTracer;
            this.Level = level;
        }

        internal Level Level;

        internal DefaultTracer Tracer;
    }
}
