// Stand-in for the naming API (javax.naming.directory.Attributes): members as the converted code calls them.

namespace javax.naming.directory
{
    public interface Attributes
    {
    }
}
