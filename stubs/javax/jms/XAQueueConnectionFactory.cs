// Stand-in for the JMS API (javax.jms.XAQueueConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface XAQueueConnectionFactory : XAConnectionFactory, QueueConnectionFactory
    {
    }
}
