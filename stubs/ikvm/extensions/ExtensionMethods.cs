// Stand-in for the converter's extension methods (ikvm.extensions.ExtensionMethods): the Java members of java.lang.Object and Throwable on any .NET object or exception.
using System;

namespace ikvm.extensions
{
    public static class ExtensionMethods
    {
        public static java.lang.Class getClass(this object o) => java.lang.Object.instancehelper_getClass(o);

        public static string getMessage(this Exception e) => java.lang.Throwable.instancehelper_getMessage(e);
        public static Exception getCause(this Exception e) => java.lang.Throwable.instancehelper_getCause(e);
        public static void printStackTrace(this Exception e, java.io.PrintWriter s) => java.lang.Throwable.instancehelper_printStackTrace(e, s);
        public static java.lang.StackTraceElement[] getStackTrace(this Exception e) => java.lang.Throwable.instancehelper_getStackTrace(e);
    }
}
