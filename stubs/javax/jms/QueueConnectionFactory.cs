// Stand-in for the JMS API (javax.jms.QueueConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueConnectionFactory : ConnectionFactory
    {
    }
}
