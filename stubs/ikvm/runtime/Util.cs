// Stand-in for the converter's runtime utilities (ikvm.runtime.Util): the Java class of an object or type, and the Java view of a .NET exception.
using System;

namespace ikvm.runtime
{
    public static class Util
    {
        public static java.lang.Class getClassFromObject(object o) => java.lang.Object.instancehelper_getClass(o);
        public static java.lang.Class getClassFromTypeHandle(RuntimeTypeHandle handle) => java.lang.Class.forType(Type.GetTypeFromHandle(handle));
        public static Exception mapException(Exception x) => IKVM.Runtime.ByteCodeHelper.MapException<Exception>(x, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
    }
}
