// Stand-in for the JMS API (javax.jms.TopicSession): members as the converted code calls them.

namespace javax.jms
{
    public interface TopicSession : Session
    {
        TopicSubscriber createSubscriber(Topic topic);
        TopicSubscriber createSubscriber(Topic topic, string messageSelector, bool noLocal);
        TopicPublisher createPublisher(Topic topic);
    }
}
