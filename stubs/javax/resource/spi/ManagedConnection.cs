// Stand-in for the connector API (javax.resource.spi.ManagedConnection): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ManagedConnection
    {
    }
}
