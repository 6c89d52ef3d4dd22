// Stand-in for the connector API (javax.resource.spi.ManagedConnection): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ManagedConnection
    {
        object getConnection(global::javax.security.auth.Subject subject, ConnectionRequestInfo cxRequestInfo);
        void associateConnection(object connection);
        global::javax.transaction.xa.XAResource getXAResource();
        LocalTransaction getLocalTransaction();
        ManagedConnectionMetaData getMetaData();
    }
}
