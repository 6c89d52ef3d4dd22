// Stand-in for the Java class library (java.lang.Throwable): the root of Java exceptions as a .NET exception, with the instancehelper_* forms for any System.Exception.
using System.Diagnostics;
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class Throwable : global::System.Exception
    {
        private readonly string detailMessage;
        private global::System.Exception cause;
        private bool causeSet;
        private StackTrace trace;
        private StackTraceElement[] stackTrace;

        public Throwable() : this(null, null, false) { }
        public Throwable(string message) : this(message, null, false) { }
        public Throwable(string message, global::System.Exception cause) : this(message, cause, true) { }
        public Throwable(global::System.Exception cause) : this(cause == null ? null : instancehelper_toString(cause), cause, true) { }

        private Throwable(string message, global::System.Exception cause, bool setCause) : base(message, cause)
        {
            detailMessage = message;
            this.cause = cause;
            causeSet = setCause;
            fillInStackTrace();
        }

        protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            detailMessage = base.Message;
            cause = InnerException;
            causeSet = cause != null;
        }

        public override string Message => getMessage();
        public override string StackTrace => trace != null && base.StackTrace == null ? trace.ToString() : base.StackTrace;
        public override string ToString() => toString();

        public virtual string getMessage() => detailMessage;
        public virtual string getLocalizedMessage() => getMessage();
        public virtual global::System.Exception getCause() => cause;

        public virtual global::System.Exception initCause(global::System.Exception cause)
        {
            if (causeSet) throw new IllegalStateException("Can't overwrite cause with " + (cause == null ? "a null" : instancehelper_toString(cause)), this);
            if (cause == this) throw new IllegalArgumentException("Self-causation not permitted", this);
            this.cause = cause;
            causeSet = true;
            return this;
        }

        public virtual string toString()
        {
            string name = Class.forType(GetType()).getName();
            string message = getLocalizedMessage();
            return message != null ? name + ": " + message : name;
        }

        public virtual global::System.Exception fillInStackTrace()
        {
            trace = new StackTrace(1, true);
            stackTrace = null;
            return this;
        }

        public virtual StackTraceElement[] getStackTrace() => (StackTraceElement[])ownStackTrace().Clone();

        private StackTraceElement[] ownStackTrace()
        {
            if (stackTrace == null) stackTrace = trace != null ? StackTraceElement.fromTrace(trace, GetType()) : StackTraceElement.fromTrace(new StackTrace(this, true));
            return stackTrace;
        }

        public virtual void setStackTrace(StackTraceElement[] stackTrace)
        {
            if (stackTrace == null) throw new NullPointerException();
            foreach (StackTraceElement e in stackTrace) if (e == null) throw new NullPointerException("stackTrace[i]");
            this.stackTrace = (StackTraceElement[])stackTrace.Clone();
        }

        public virtual void printStackTrace() => printStackTrace(System.err);
        public virtual void printStackTrace(java.io.PrintStream s) { lock (s) printStackTraceTo(this, s.println); }
        public virtual void printStackTrace(java.io.PrintWriter s) { lock (s) printStackTraceTo(this, s.println); }

        // Writes Java's form: the exception, its frames, then each cause as "Caused by: ...".
        internal static void printStackTraceTo(global::System.Exception e, global::System.Action<string> println)
        {
            // Unlike Java, each cause's frames are printed in full, with no closing "... n more"
            // for frames shared with the exception it caused. Suppressed exceptions are not
            // printed, and a cause met a second time ends the loop silently instead of printing a
            // [CIRCULAR REFERENCE: ...] line.
            var seen = new global::System.Collections.Generic.HashSet<object>(global::System.Collections.Generic.ReferenceEqualityComparer.Instance);
            string prefix = "";
            for (var x = e; x != null && seen.Add(x); x = instancehelper_getCause(x))
            {
                println(prefix + instancehelper_toString(x));
                foreach (StackTraceElement el in instancehelper_getStackTrace(x)) println("\tat " + el.toString());
                prefix = "Caused by: ";
            }
        }

        // Java's report of an exception that ended a thread.
        internal static void printUncaught(Thread t, global::System.Exception e)
        {
            java.io.PrintStream err = System.err;
            lock (err)
            {
                err.print("Exception in thread \"" + t.getName() + "\" ");
                instancehelper_printStackTrace(e, err);
            }
        }

        // Converter hooks: the first runs before a throw, the second hands back the exception to throw.
        public static void __n350b49d78442d68bfb57f494() { }
        public static global::System.Exception __nb13fd5996ee5e4f6b5d3ea20(global::System.Exception x) => x;

        public static string instancehelper_getMessage(global::System.Exception e) => e is Throwable t ? t.getMessage() : e.Message;
        public static string instancehelper_getLocalizedMessage(global::System.Exception e) => e is Throwable t ? t.getLocalizedMessage() : e.Message;
        public static global::System.Exception instancehelper_getCause(global::System.Exception e) => e is Throwable t ? t.getCause() : e.InnerException;
        /// <summary>
        /// A .NET exception that is not a Throwable always throws here, even when it has no inner
        /// exception, whereas Java's initCause succeeds once on a throwable built without a cause.
        /// </summary>
        public static global::System.Exception instancehelper_initCause(global::System.Exception e, global::System.Exception cause) => e is Throwable t ? t.initCause(cause) : throw new IllegalStateException("Can't overwrite cause", e);
        public static StackTraceElement[] instancehelper_getStackTrace(global::System.Exception e) => e is Throwable t ? t.getStackTrace() : StackTraceElement.fromTrace(new StackTrace(e, true));
        /// <summary>
        /// For a .NET exception that is not a Throwable, the given frames are dropped, so its
        /// getStackTrace still reads its .NET trace. In Java, setStackTrace always replaces what
        /// getStackTrace returns.
        /// </summary>
        public static void instancehelper_setStackTrace(global::System.Exception e, StackTraceElement[] st) { if (e is Throwable t) t.setStackTrace(st); }
        public static void instancehelper_printStackTrace(global::System.Exception e) => instancehelper_printStackTrace(e, System.err);
        public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintStream s) { if (e is Throwable t) t.printStackTrace(s); else lock (s) printStackTraceTo(e, s.println); }
        public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintWriter s) { if (e is Throwable t) t.printStackTrace(s); else lock (s) printStackTraceTo(e, s.println); }

        public static string instancehelper_toString(global::System.Exception e)
        {
            if (e is Throwable t) return t.toString();
            return e.Message != null ? Class.forType(e.GetType()).getName() + ": " + e.Message : Class.forType(e.GetType()).getName();
        }
    }
}
