/*
 * Runs as a privileged action that sets the tracer's logger to the stored level and then stops its
 * records from also reaching parent handlers.
 */
using java.lang;
using java.security;
using java.util.logging;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
    /// <summary>
    /// Privileged action that sets the logger level and stops output reaching parent handlers.
    /// </summary>
    internal sealed class LoggerLevelSetter : Object, PrivilegedAction
    {
        public object run()
        {
            try
            {
                // An AccessControlException from setLevel is swallowed, so the logger keeps its
                // old level while the parent-handler step below still runs.
                DefaultTracer.getLogger(this.Tracer).setLevel(this.Level);
            }
            catch (AccessControlException)
            {
            }
            DefaultTracer.getLogger(this.Tracer).setUseParentHandlers(false);
            // The action has no result to report, so null is returned.
            return null;
        }

        internal LoggerLevelSetter(DefaultTracer defaultTracer, Level level)
        {
            this.Tracer = defaultTracer;
            this.Level = level;
        }

        internal Level Level;

        internal DefaultTracer Tracer;
    }
}
