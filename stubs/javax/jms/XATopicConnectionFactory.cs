// Stand-in for the JMS API (javax.jms.XATopicConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface XATopicConnectionFactory : XAConnectionFactory, TopicConnectionFactory
    {
    }
}
