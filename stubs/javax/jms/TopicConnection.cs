// Stand-in for the JMS API (javax.jms.TopicConnection): members as the converted code calls them.

namespace javax.jms
{
    public interface TopicConnection : Connection
    {
        TopicSession createTopicSession(bool transacted, int acknowledgeMode);
        ConnectionConsumer createConnectionConsumer(Topic topic, string messageSelector, ServerSessionPool sessionPool, int maxMessages);
    }
}
