// Stand-in for the Java class library (java.lang.Iterable): something that hands out an Iterator (for-each).
namespace java.lang
{
    public interface Iterable
    {
        java.util.Iterator iterator();
    }
}
