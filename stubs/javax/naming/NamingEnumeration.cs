// Stand-in for the naming API (javax.naming.NamingEnumeration): members as the converted code calls them.

namespace javax.naming
{
    public interface NamingEnumeration
    {
        bool hasMore();
        object next();
    }
}
