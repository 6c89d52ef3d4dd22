// Stand-in for the Java class library (java.lang.Cloneable): a ghost interface, a struct wrapping the reference, with the marker interface classes implement.
namespace java.lang
{
    public struct Cloneable
    {
        public object __n419d09ce27d40ccf8a2fb2a7;

        public interface __Interface { }

        public static bool IsInstance(object o) => o is __Interface || o is global::System.Array;
    }
}
