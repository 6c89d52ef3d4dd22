// Stand-in for the naming API (javax.naming.spi.ObjectFactory): members as the converted code calls them.

namespace javax.naming.spi
{
    public interface ObjectFactory
    {
        object getObjectInstance(object obj, global::javax.naming.Name name, global::javax.naming.Context nameCtx, global::java.util.Hashtable environment);
    }
}
