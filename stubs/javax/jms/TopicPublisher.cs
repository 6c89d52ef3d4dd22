// Stand-in for the JMS API (javax.jms.TopicPublisher): members as the converted code calls them.

namespace javax.jms
{
    public interface TopicPublisher : MessageProducer
    {
        Topic getTopic();
        void publish(Message message);
        void publish(Message message, int deliveryMode, int priority, long timeToLive);
        void publish(Topic topic, Message message);
        void publish(Topic topic, Message message, int deliveryMode, int priority, long timeToLive);
    }
}
