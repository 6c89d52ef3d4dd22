// Stand-in for the Java class library (java.lang.reflect.Method): a method found by reflection, invoked with Java's exception wrapping.
using System.Reflection;

namespace java.lang.reflect
{
    public sealed class Method : Object
    {
        private readonly MethodInfo method;

        internal Method(MethodInfo method) { this.method = method; }

        public object invoke(object obj, object[] args) => invoke(obj, args, null);

        public object invoke(object obj, object[] args, ikvm.@internal.CallerID callerID)
        {
            if (!method.IsStatic && obj == null) throw new NullPointerException();
            if (!method.IsStatic && !method.DeclaringType.IsInstanceOfType(obj)) throw new IllegalArgumentException("object is not an instance of declaring class");
            if ((args?.Length ?? 0) != method.GetParameters().Length) throw new IllegalArgumentException("wrong number of arguments");
            // A null for a primitive parameter is passed as zero here, where Java throws
            // IllegalArgumentException.
            try { return method.Invoke(method.IsStatic ? null : obj, unbox(args)); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(e.InnerException, IKVM.Runtime.ByteCodeHelper.MapFlags.None)); }
            catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
        }

        // Java passes primitive arguments boxed (java.lang.Integer, ...); .NET wants the plain values.
        internal static object[] unbox(object[] args)
        {
            if (args == null) return null;
            var r = (object[])args.Clone();
            for (int i = 0; i < r.Length; i++)
                r[i] = r[i] switch { Integer v => v.intValue(), Long v => v.longValue(), Short v => v.shortValue(), Byte v => v.byteValue(), Boolean v => v.booleanValue(), Character v => v.charValue(), Float v => v.floatValue(), Double v => v.doubleValue(), var o => o };
            return r;
        }

    }
}
