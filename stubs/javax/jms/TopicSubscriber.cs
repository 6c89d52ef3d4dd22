// Stand-in for the JMS API (javax.jms.TopicSubscriber): members as the converted code calls them.

namespace javax.jms
{
    public interface TopicSubscriber : MessageConsumer
    {
        Topic getTopic();
    }
}
