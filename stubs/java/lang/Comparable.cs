// Stand-in for the Java class library (java.lang.Comparable): the natural-order interface; implementers also give .NET's IComparable.CompareTo.
namespace java.lang
{
    public interface Comparable : global::System.IComparable
    {
        int compareTo(object obj);
    }
}
