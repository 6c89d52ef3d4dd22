// Stand-in for the Java class library (java.lang.reflect.Constructor): a constructor found by reflection, called with Java's exception wrapping.
using System.Reflection;

namespace java.lang.reflect
{
    public sealed class Constructor : Object
    {
        private readonly ConstructorInfo ctor;

        internal Constructor(ConstructorInfo ctor) { this.ctor = ctor; }

        private string getName() => Class.forType(ctor.DeclaringType).getName();

        public object newInstance(object[] initargs) => newInstance(initargs, null);

        public object newInstance(object[] initargs, ikvm.@internal.CallerID callerID)
        {
            if (ctor.DeclaringType.IsAbstract) throw new InstantiationException(getName());
            if ((initargs?.Length ?? 0) != ctor.GetParameters().Length) throw new IllegalArgumentException("wrong number of arguments");
            // Boxed arguments are not widened as Java does, so an Integer for a long parameter
            // fails with IllegalArgumentException.
            try { return ctor.Invoke(Method.unbox(initargs ?? new object[0])); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(e.InnerException, IKVM.Runtime.ByteCodeHelper.MapFlags.None)); }
            catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
        }
    }
}
