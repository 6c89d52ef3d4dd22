// Stand-in for the connector API (javax.resource.spi.ManagedConnectionFactory): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ManagedConnectionFactory
    {
        object createConnectionFactory(ConnectionManager connectionManager);
        object createConnectionFactory();
        ManagedConnection createManagedConnection(global::javax.security.auth.Subject subject, ConnectionRequestInfo cxRequestInfo);
        ManagedConnection matchManagedConnections(global::java.util.Set connectionSet, global::javax.security.auth.Subject subject, ConnectionRequestInfo cxRequestInfo);
    }
}
