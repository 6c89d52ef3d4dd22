// Stand-in for the JMS API (javax.jms.TopicConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface TopicConnectionFactory : ConnectionFactory
    {
    }
}
