// Stand-in for the connector API (javax.resource.spi.ConnectionEventListener): members as the converted code calls them.

namespace javax.resource.spi
{
    public interface ConnectionEventListener
    {
        void connectionClosed(ConnectionEvent @event);
        void connectionErrorOccurred(ConnectionEvent @event);
    }
}
