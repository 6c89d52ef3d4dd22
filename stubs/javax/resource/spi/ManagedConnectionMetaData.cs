// Stand-in for the connector API (javax.resource.spi.ManagedConnectionMetaData): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ManagedConnectionMetaData
    {
    }
}
