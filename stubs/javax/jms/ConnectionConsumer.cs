// Stand-in for the JMS API (javax.jms.ConnectionConsumer): members as the converted code calls them.

namespace javax.jms
{
    public interface ConnectionConsumer
    {
        ServerSessionPool getServerSessionPool();
        void close();
    }
}
