// Stand-in for the converter's extension methods (ikvm.extensions.ExtensionMethods): the Java members of java.lang.Object and Throwable on any .NET object or exception.
using System;

namespace ikvm.extensions
{
    public static class ExtensionMethods
    {
        public static java.lang.Class getClass(this object o) => java.lang.Object.instancehelper_getClass(o);
        public static void wait(this object o) => java.lang.Object.instancehelper_wait(o);
        public static void wait(this object o, long timeout) => java.lang.Object.instancehelper_wait(o, timeout);
        public static void notify(this object o) => java.lang.Object.instancehelper_notify(o);
        public static void notifyAll(this object o) => java.lang.Object.instancehelper_notifyAll(o);

        public static string getMessage(this Exception e) => java.lang.Throwable.instancehelper_getMessage(e);
        public static string getLocalizedMessage(this Exception e) => java.lang.Throwable.instancehelper_getLocalizedMessage(e);
        public static Exception getCause(this Exception e) => java.lang.Throwable.instancehelper_getCause(e);
        public static Exception initCause(this Exception e, Exception cause) => java.lang.Throwable.instancehelper_initCause(e, cause);
        public static void printStackTrace(this Exception e) => java.lang.Throwable.instancehelper_printStackTrace(e);
        public static void printStackTrace(this Exception e, java.io.PrintStream s) => java.lang.Throwable.instancehelper_printStackTrace(e, s);
        public static void printStackTrace(this Exception e, java.io.PrintWriter s) => java.lang.Throwable.instancehelper_printStackTrace(e, s);
        public static java.lang.StackTraceElement[] getStackTrace(this Exception e) => java.lang.Throwable.instancehelper_getStackTrace(e);
        public static void setStackTrace(this Exception e, java.lang.StackTraceElement[] st) => java.lang.Throwable.instancehelper_setStackTrace(e, st);
        public static Exception fillInStackTrace(this Exception e) => java.lang.Throwable.instancehelper_fillInStackTrace(e);
    }
}
