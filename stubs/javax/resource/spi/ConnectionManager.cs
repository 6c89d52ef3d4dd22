// Stand-in for the connector API (javax.resource.spi.ConnectionManager): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ConnectionManager
    {
        object allocateConnection(ManagedConnectionFactory mcf, ConnectionRequestInfo cxRequestInfo);
    }
}
