// Stand-in for the converter's class literals (ikvm.internal.ClassLiteral<T>): T.class as a java.lang.Class.
namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static readonly java.lang.Class Value = java.lang.Class.forType(typeof(T));
    }
}
