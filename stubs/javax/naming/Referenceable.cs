// Stand-in for the naming API (javax.naming.Referenceable): members as the converted code calls them.

namespace javax.naming
{
    public interface Referenceable
    {
        Reference getReference();
    }
}
