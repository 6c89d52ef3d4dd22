// Stand-in for the converter's caller token (ikvm.internal.CallerID): a class nested in the calling class, naming that class and its loader.
namespace ikvm.@internal
{
    public abstract class CallerID : java.lang.Object
    {
        protected CallerID() { }

        public java.lang.Class getCallerClass() => java.lang.Class.forType(GetType().DeclaringType ?? GetType());
        public java.lang.ClassLoader getCallerClassLoader() => getCallerClass().getClassLoader();
    }
}
