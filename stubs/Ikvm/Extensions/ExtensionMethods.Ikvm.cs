// Stand-in for the converter's extension methods under the casing one file imports (Ikvm.Extensions): the same members as ikvm.extensions.ExtensionMethods.
using System;

namespace Ikvm.Extensions
{
    public static class ExtensionMethods
    {
        public static java.lang.Class getClass(this object o) => java.lang.Object.instancehelper_getClass(o);
        public static void printStackTrace(this Exception e) => java.lang.Throwable.instancehelper_printStackTrace(e);
    }
}
