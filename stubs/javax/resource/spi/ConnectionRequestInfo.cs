// Stand-in for the connector API (javax.resource.spi.ConnectionRequestInfo): marker for a connection request's own data.

namespace javax.resource.spi
{
    public interface ConnectionRequestInfo
    {
    }
}
